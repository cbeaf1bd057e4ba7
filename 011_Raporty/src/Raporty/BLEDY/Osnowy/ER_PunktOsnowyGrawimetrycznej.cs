/*
 * Adapts one Blad whose faulty object is an OS_PunktOsnowyGrawimetrycznej for text reports. On
 * each read the header is built from the point's NrGlow and IIP id, and the date from StartObiekt.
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
    class ER_PunktOsnowyGrawimetrycznej : BladGeneric<OS_PunktOsnowyGrawimetrycznej>, IRaportTextInterface
    {
        public ER_PunktOsnowyGrawimetrycznej(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.NrGlow + " (" + IdIIP + ")";
        /// <summary>
        /// The format puts LokalnyId and WersjaId one space apart. IdRaport above wraps the result
        /// in parentheses after NrGlow, as "A1 (abc 2)".
        /// </summary>
        public string IdIIP => String.Format("{0} {1}", blednyObiekt.IdIIP.LokalnyId, blednyObiekt.IdIIP.WersjaId);
        /// <summary>
        /// typeof fixes the reported type to the declared class, not the runtime one.
        /// </summary>
        public Type Typ => typeof(OS_PunktOsnowyGrawimetrycznej);
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// An error without a number sorts last, since null turns into Int32.MaxValue.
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
