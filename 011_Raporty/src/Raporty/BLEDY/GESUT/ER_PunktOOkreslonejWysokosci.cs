/*
 * Wraps one validation error about a GES_PunktOOkreslonejWysokosci for report and map code, with
 * the Blad handed to BladGeneric. IdRaport returns IdBranzowy unchanged when it is set. Otherwise
 * it falls back to " (" + IdIIP + ")", which has a leading space and no prefix.
 */
using SytaVio;
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    internal class ER_PunktOOkreslonejWysokosci : BladGeneric<GES_PunktOOkreslonejWysokosci>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PunktOOkreslonejWysokosci(Blad a) : base(a)
        {

        }
        /// <summary>
		/// Unikalny identyfikator zgodny ze standardem Zarządcy.
		/// </summary>
		public string IdRaport => blednyObiekt.IdBranzowy != null ? blednyObiekt.IdBranzowy : (" (" + IdIIP + ")");
        /// <summary>
        /// Builds the fallback identifier: LokalnyId "A1" and WersjaId "2" give "A1 2", so IdRaport
        /// without IdBranzowy is " (A1 2)".
        /// </summary>
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A missing error number becomes int.MaxValue, placing the error after numbered ones in an
        /// ascending sort.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
        /// <summary>
        /// Forward inherited members; reachable only through an IRaportDataInterface reference.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu => SzczegolyBledu;
        List<string> IRaportDataInterface.BlednaWartosc => BlednaWartosc;
        List<string> IRaportDataInterface.BlednyAtrybut => BlednyAtrybut;
        WagaBledu? IRaportDataInterface.WagaBledu => WagaBledu;
        KategoriaBledu? IRaportDataInterface.KategoriaBledu => KategoriaBledu;
        string IRaportDataInterface.Opis => Opis;
        string IRaportDataInterface.KlasaObiektu => KlasaObiektu;
        string IRaportDataInterface.Uwagi => Uwagi;
        string IRaportDataInterface.BledneWartosci => BledneWartosci;
        string IRaportDataInterface.BledneAtrybuty => BledneAtrybuty;
        int? IRaportDataInterface.NrBledu => NrBledu;
        object IRaportDataInterface.GenericBlednyObiekt => GenericBlednyObiekt;
    }
}
