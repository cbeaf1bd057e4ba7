/*
 * Adapts one Blad whose faulty object is an OS_PrzesloGrawimetryczne for text reports. Header text
 * and a sort key come from BladGeneric state on every read, and there is no date or geometry.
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
    class ER_PrzesloGrawimetryczne : BladGeneric<OS_PrzesloGrawimetryczne>, IRaportTextInterface
    {
        public ER_PrzesloGrawimetryczne(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.IdPrzesla + " (" + IdIIP + ")";
        /// <summary>
        /// IdRaport above shows IdPrzesla followed by this Id in parentheses, as "P1 (x)".
        /// </summary>
        public string IdIIP => blednyObiekt.Id;
        public Type Typ => typeof(OS_PrzesloGrawimetryczne);
        public string Data => String.Empty;
        /// <summary>
        /// A null nrBledu becomes Int32.MaxValue, so unnumbered errors come after numbered ones.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        // Explicit-cast
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        /// <summary>
        /// These explicit members hand the BladGeneric values unchanged to reads through
        /// IRaportDataInterface.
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
