/*
 * Wraps one validation error about a BDZ_Cmentarz for report and map code. The Blad is handed to
 * BladGeneric, and each property reads base error data or the typed object afresh on every access.
 */
using SytaVio;
using SytaVio.BDOT500.PokrycieTerenu;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.BDOT
{
    internal class ER_Cmentarz : BladGeneric<BDZ_Cmentarz>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_Cmentarz(Blad a) : base(a)
        {

        }
		/// <summary>
		/// If RodzajCment is null it concatenates as empty, so LokalnyId "A1" and WersjaId "2" give
		/// " (A1 2)". With alias "R" the result is "R (A1 2)".
		/// </summary>
		public string IdRaport => (blednyObiekt.RodzajCment != null ? Dictionaries.GetAlias(blednyObiekt.RodzajCment) : null) + " (" + IdIIP + ")";
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Errors with no number get int.MaxValue, so ascending sorts list them after numbered
        /// errors.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom { get => blednyObiekt.Geom; }
        /// <summary>
        /// Forward inherited members; only reachable through an IRaportDataInterface reference.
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
