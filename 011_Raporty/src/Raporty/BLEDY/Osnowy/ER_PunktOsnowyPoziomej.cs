/*
 * Adapts one Blad whose faulty object is an OS_PunktOsnowyPoziomej for text reports. IdRaport is
 * built as NrGlow followed by the IIP id in parentheses, and Data comes from StartObiekt.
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
    class ER_PunktOsnowyPoziomej : BladGeneric<OS_PunktOsnowyPoziomej>, IRaportTextInterface
    {
        public ER_PunktOsnowyPoziomej(Blad a) : base(a) { }
        // HeaderText
        public string IdRaport => blednyObiekt.NrGlow + " (" + IdIIP + ")";
        /// <summary>
        /// LokalnyId and WersjaId are joined by a space, so abc and version 2 give "abc 2" and
        /// IdRaport reads "A1 (abc 2)".
        /// </summary>
        public string IdIIP => String.Format("{0} {1}", blednyObiekt.IdIIP.LokalnyId, blednyObiekt.IdIIP.WersjaId);
        /// <summary>
        /// The reported type is always the declared class, whatever the runtime class of the
        /// object.
        /// </summary>
        public Type Typ => typeof(OS_PunktOsnowyPoziomej);
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Unnumbered errors sort after numbered ones through Int32.MaxValue.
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
