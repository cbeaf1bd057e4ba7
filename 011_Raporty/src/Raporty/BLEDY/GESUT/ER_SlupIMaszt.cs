/*
 * Wraps one validation error about a GES_SlupIMaszt for reports and maps, passing the Blad to
 * BladGeneric. IdRaport prefers IdBranzowy. When that is null, it uses " (" + IdIIP + ")" with a
 * leading space. Every property is recomputed on each read.
 */
using SytaVio;
using SytaVio.GESUT;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.GESUT
{
    internal class ER_SlupIMaszt : BladGeneric<GES_SlupIMaszt>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_SlupIMaszt(Blad a) : base(a)
        {

        }
        /// <summary>
		/// Unikalny identyfikator zgodny ze standardem Zarządcy.
		/// </summary>
		public string IdRaport => blednyObiekt.IdBranzowy != null ? blednyObiekt.IdBranzowy : (" (" + IdIIP + ")");
        /// <summary>
        /// Joins LokalnyId and WersjaId with a space. "A1" and "2" give "A1 2", so the IdRaport
        /// fallback reads " (A1 2)".
        /// </summary>
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Unnumbered errors get int.MaxValue and so sort last when ordered ascending by Comp.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom => blednyObiekt.Geom;
        /// <summary>
        /// Explicit forwards of inherited members, accessible only via IRaportDataInterface.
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
