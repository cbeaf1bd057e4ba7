/*
 * Wraps one validation error about a BDZ_BudowlaHydrotechniczna so report and map code can read
 * it. The constructor passes the Blad to BladGeneric, and every property is computed on each read
 * from the base error fields or the typed object.
 */
using SytaVio;
using SytaVio.BDOT500.Budowle;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.BDOT
{
    internal class ER_BudowlaHydrotechniczna : BladGeneric<BDZ_BudowlaHydrotechniczna>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_BudowlaHydrotechniczna(Blad a) : base(a)
        {

        }
		/// <summary>
		/// A null RodzajBudHydro concatenates as empty, so the label keeps a leading space:
		/// LokalnyId "A1", WersjaId "2" gives " (A1 2)", and with alias "K" gives "K (A1 2)".
		/// </summary>
		public string IdRaport => (blednyObiekt.RodzajBudHydro != null ? Dictionaries.GetAlias(blednyObiekt.RodzajBudHydro) : null) + " (" + IdIIP + ")";
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Errors without a number map to int.MaxValue, so an ascending sort on Comp puts them
        /// last.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom { get => blednyObiekt.Geom; }
        /// <summary>
        /// Explicit implementations that forward to inherited members, reachable only through an
        /// IRaportDataInterface reference.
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
