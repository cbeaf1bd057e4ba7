/*
 * Wraps one validation error about a BDZ_InnaBudowla for reports and maps. The constructor passes
 * the Blad to BladGeneric, and all properties compute their values on each read from base error
 * fields or the typed object.
 */
using SytaVio;
using SytaVio.BDOT500.Budowle;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.BDOT
{
    internal class ER_InnaBudowla : BladGeneric<BDZ_InnaBudowla>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_InnaBudowla(Blad a) : base(a)
        {

        }
		/// <summary>
		/// A null RodzajBudInn concatenates as empty, leaving a leading space: LokalnyId "A1",
		/// WersjaId "2" give " (A1 2)". With alias "B" the result is "B (A1 2)".
		/// </summary>
		public string IdRaport => (blednyObiekt.RodzajBudInn != null ? Dictionaries.GetAlias(blednyObiekt.RodzajBudInn) : null) + " (" + IdIIP + ")";
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// An unnumbered error becomes int.MaxValue, so it sorts last ascending.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom { get => blednyObiekt.Geom; }
        /// <summary>
        /// Explicit forwards to inherited members, visible only via IRaportDataInterface.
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
