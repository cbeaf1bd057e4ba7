/*
 * Wraps one validation error about a BDZ_BudowlaZiemna for report and map code. The Blad goes to
 * BladGeneric, and each property is recomputed on every read from base error data or the typed
 * object.
 */
using SytaVio;
using SytaVio.BDOT500.Budowle;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.BDOT
{
    internal class ER_BudowlaZiemna : BladGeneric<BDZ_BudowlaZiemna>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_BudowlaZiemna(Blad a) : base(a)
        {

        }
		/// <summary>
		/// The material alias is added only when RodzajBudZiemn is set, so a material alone never
		/// shows. For example, kind "W", material "P" and id "A1 2" give "W P (A1 2)". Without a
		/// kind, the result is " (A1 2)".
		/// </summary>
		public string IdRaport => (blednyObiekt.RodzajBudZiemn != null ? Dictionaries.GetAlias(blednyObiekt.RodzajBudZiemn) + (blednyObiekt.RodzajMatBudZiemn != null ? " " + Dictionaries.GetAlias(blednyObiekt.RodzajMatBudZiemn) : "") : "") + " (" + IdIIP + ")";
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Missing error numbers become int.MaxValue, so they sort last in ascending order.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom { get => blednyObiekt.Geom; }
        /// <summary>
        /// Forwards to inherited members, reachable only through IRaportDataInterface.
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
