/*
 * Wraps one validation error about a BDZ_BudowlaInzynierska for report and map code. The Blad goes
 * to BladGeneric, and each property reads base error fields or the typed object anew on every
 * access.
 */
using SytaVio;
using SytaVio.BDOT500.Budowle;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.BDOT
{
    internal class ER_BudowlaInzynierska : BladGeneric<BDZ_BudowlaInzynierska>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_BudowlaInzynierska(Blad a) : base(a)
        {

        }
		/// <summary>
		/// When RodzajBudInz is null, the null concatenates as empty, leaving a leading space:
		/// LokalnyId "A1", WersjaId "2" gives " (A1 2)". With alias "M" it gives "M (A1 2)".
		/// </summary>
		public string IdRaport => (blednyObiekt.RodzajBudInz != null ? Dictionaries.GetAlias(blednyObiekt.RodzajBudInz) : null) + " (" + IdIIP + ")";
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A missing error number becomes int.MaxValue, so an ascending sort places unnumbered
        /// errors after the numbered ones.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom { get => blednyObiekt.Geom; }
        /// <summary>
        /// Forward inherited members; usable only through an IRaportDataInterface reference.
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
