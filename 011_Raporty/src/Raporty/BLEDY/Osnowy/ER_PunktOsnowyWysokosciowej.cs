/*
 * Adapts one Blad whose faulty object is an OS_PunktOsnowyWysokosciowej for text reports. The
 * header pairs NrGlow with the IIP id, Data comes from StartObiekt, and nothing is cached.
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
    class ER_PunktOsnowyWysokosciowej : BladGeneric<OS_PunktOsnowyWysokosciowej>, IRaportTextInterface
    {
        public ER_PunktOsnowyWysokosciowej(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.NrGlow + " (" + IdIIP + ")";
        /// <summary>
        /// Formats as LokalnyId, one space, then WersjaId. IdRaport above places the result in
        /// parentheses after NrGlow.
        /// </summary>
        public string IdIIP => String.Format("{0} {1}",blednyObiekt.IdIIP.LokalnyId, blednyObiekt.IdIIP.WersjaId);
        public Type Typ => typeof(OS_PunktOsnowyWysokosciowej);
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// With no error number Comp is Int32.MaxValue, so such errors come last in an ascending
        /// order.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        // Explicit-cast
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        /// <summary>
        /// Through IRaportDataInterface these explicit members return the BladGeneric values
        /// unchanged.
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
