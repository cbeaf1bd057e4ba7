/*
 * Adapts one Blad whose faulty object is an OS_PunktOsnowyMagnetycznej for text reports. The
 * header, date and sort key are recomputed from BladGeneric state whenever they are read.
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
    class ER_PunktOsnowyMagnetycznej : BladGeneric<OS_PunktOsnowyMagnetycznej>, IRaportTextInterface
    {
        public ER_PunktOsnowyMagnetycznej(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.NrGlow + " (" + IdIIP + ")";
        /// <summary>
        /// IdRaport above shows this value in parentheses after NrGlow. String.Format writes a null
        /// argument as empty text, so a null WersjaId leaves "abc " with a trailing space.
        /// </summary>
        public string IdIIP => String.Format("{0} {1}", blednyObiekt.IdIIP.LokalnyId, blednyObiekt.IdIIP.WersjaId);
        public Type Typ => typeof(OS_PunktOsnowyMagnetycznej);
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A null nrBledu becomes Int32.MaxValue, which places unnumbered errors last in an
        /// ascending order.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        // Explicit-cast
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        /// <summary>
        /// Reads through IRaportDataInterface get the BladGeneric values exactly as they are from
        /// these explicit members.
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
