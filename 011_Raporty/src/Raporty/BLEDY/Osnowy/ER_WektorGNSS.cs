/*
 * Adapts one Blad whose faulty object is an OS_WektorGNSS for text reports. The vector's Id serves
 * as both identifiers, and Data is always empty.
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
    class ER_WektorGNSS : BladGeneric<OS_WektorGNSS>, IRaportTextInterface
    {
        public ER_WektorGNSS(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => IdIIP;
        /// <summary>
        /// IdRaport above returns this value directly, so both header identifiers are always equal.
        /// </summary>
        public string IdIIP => blednyObiekt.Id;
        /// <summary>
        /// typeof reports the declared class regardless of the object's runtime class.
        /// </summary>
        public Type Typ => typeof(OS_WektorGNSS);
        public string Data => String.Empty;
        /// <summary>
        /// int.MaxValue stands in for a missing error number, which keeps unnumbered errors after
        /// numbered ones in an ascending order.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;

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
