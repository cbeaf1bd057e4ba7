/*
 * Adapts one Blad whose faulty object is an OS_OdcinekLiniiNiwelacyjnej for text reports. It has
 * no geometry and no date, so Data is always empty.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Raporty;
using PdfSharpCore.Drawing;
using SytaVio;
using SytaVio.OS.Osnowy;

namespace Raporty.BLEDY.Osnowy
{
    class ER_OdcinekLiniiNiwelacyjnej : BladGeneric<OS_OdcinekLiniiNiwelacyjnej>, IRaportTextInterface
    {
        public ER_OdcinekLiniiNiwelacyjnej(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.NumerOdcinka + " (" + IdIIP + ")";
        /// <summary>
        /// IdRaport above puts this Id in parentheses after NumerOdcinka, so NumerOdcinka 12 and Id
        /// x give "12 (x)".
        /// </summary>
        public string IdIIP => blednyObiekt.Id;
        /// <summary>
        /// typeof gives the declared class even when the object is a subclass.
        /// </summary>
        public Type Typ => typeof(OS_OdcinekLiniiNiwelacyjnej);
        public string Data => String.Empty;
        /// <summary>
        /// Unnumbered errors get Int32.MaxValue and so sort last in an ascending order on Comp.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        // Explicit-cast
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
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
