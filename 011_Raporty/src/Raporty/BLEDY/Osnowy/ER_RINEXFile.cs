/*
 * Adapts one Blad whose faulty object is an OS_RINEXFile for text reports. Both identifiers are
 * the file's Id, Data is always empty and there is no geometry.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Raporty;
using PdfSharpCore.Drawing;
using SytaVio;
using SytaVio.OS.Obserwacje;

namespace Raporty.BLEDY.Osnowy
{
    class ER_RINEXFile : BladGeneric<OS_RINEXFile>, IRaportTextInterface
    {
        public ER_RINEXFile(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.Id;
        /// <summary>
        /// IdRaport above returns the same Id, so the header carries no second identifier in
        /// parentheses.
        /// </summary>
        public string IdIIP => blednyObiekt.Id;
        public Type Typ => typeof(OS_RINEXFile);
        public string Data => String.Empty;
        /// <summary>
        /// Errors without a number sort last, because null becomes Int32.MaxValue.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        // Explicit-cast
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        /// <summary>
        /// These explicit members pass the BladGeneric values through unchanged to
        /// IRaportDataInterface readers.
        /// </summary>
        List<string> IRaportDataInterface.BlednaWartosc => base.BlednaWartosc;
        List<string> IRaportDataInterface.BlednyAtrybut => base.BlednyAtrybut;
        WagaBledu? IRaportDataInterface.WagaBledu => base.WagaBledu;
        KategoriaBledu? IRaportDataInterface.KategoriaBledu => base.KategoriaBledu;
        string IRaportDataInterface.Opis => base.Opis;
        string IRaportDataInterface.KlasaObiektu => base.KlasaObiektu;
        string IRaportDataInterface.Uwagi => base.Uwagi;
        string IRaportDataInterface.BledneWartosci => base.BledneWartosci;
        string IRaportDataInterface.BledneAtrybuty => base.BledneAtrybuty;
        int? IRaportDataInterface.NrBledu => base.NrBledu;
        object IRaportDataInterface.GenericBlednyObiekt => base.GenericBlednyObiekt; 
    }
}
