/*
 * Wraps one validation error about a BDZ_BudowlaSportowa for reports and maps. The constructor
 * hands the Blad to BladGeneric, and each property derives its value on every read from the base
 * error data or the typed object.
 */
using SytaVio;
using SytaVio.BDOT500.Budowle;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.BDOT
{
    internal class ER_BudowlaSportowa : BladGeneric<BDZ_BudowlaSportowa>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_BudowlaSportowa(Blad a) : base(a)
        {

        }
		/// <summary>
		/// A null RodzajBudSport concatenates as empty, so LokalnyId "A1" and WersjaId "2" give "
		/// (A1 2)". With alias "S" the result is "S (A1 2)".
		/// </summary>
		public string IdRaport => (blednyObiekt.RodzajBudSport != null ? Dictionaries.GetAlias(blednyObiekt.RodzajBudSport) : null) + " (" + IdIIP + ")";
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Unnumbered errors get int.MaxValue, so they end up last when sorted ascending by Comp.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom { get => blednyObiekt.Geom; }
        /// <summary>
        /// Explicit forwards to inherited members, visible only via an IRaportDataInterface
        /// reference.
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
