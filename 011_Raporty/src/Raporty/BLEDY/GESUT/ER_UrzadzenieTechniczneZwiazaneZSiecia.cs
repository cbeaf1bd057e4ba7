/*
 * Wraps one validation error about a GES_UrzadzenieTechniczneZwiazaneZSiecia for report and map
 * code, with the Blad passed to BladGeneric. IdRaport returns IdBranzowy when it is non-null.
 * Otherwise it returns " (" + IdIIP + ")", keeping a leading space. Each property derives its
 * value on every access.
 */
using SytaVio;
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    internal class ER_UrzadzenieTechniczneZwiazaneZSiecia : BladGeneric<GES_UrzadzenieTechniczneZwiazaneZSiecia>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_UrzadzenieTechniczneZwiazaneZSiecia(Blad a) : base(a)
        {

        }
        /// <summary>
		/// Unikalny identyfikator zgodny ze standardem Zarządcy.
		/// </summary>
		public string IdRaport => blednyObiekt.IdBranzowy != null ? blednyObiekt.IdBranzowy : (" (" + IdIIP + ")");
        /// <summary>
        /// Supplies the IdRaport fallback. LokalnyId "A1" and WersjaId "2" give "A1 2", so IdRaport
        /// becomes " (A1 2)" when IdBranzowy is null.
        /// </summary>
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// An error with no number maps to int.MaxValue, so it lands after all numbered errors in
        /// an ascending sort.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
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
