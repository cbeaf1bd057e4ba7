/*
 * Wraps one validation error about a BDZ_CiagRuchuPieszegoIRowerowego so reports and maps can read
 * it. The constructor passes the Blad to BladGeneric, and properties derive their values from base
 * error fields or the typed object on each access.
 */
using SytaVio;
using SytaVio.BDOT500.Komunikacja;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY.BDOT
{
    internal class ER_CiagRuchuPieszegoIRowerowego : BladGeneric<BDZ_CiagRuchuPieszegoIRowerowego>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_CiagRuchuPieszegoIRowerowego(Blad a) : base(a)
        {

        }
		/// <summary>
		/// A null RodzajCiagu concatenates as empty, leaving a leading space: LokalnyId "A1",
		/// WersjaId "2" give " (A1 2)". With alias "C" the result is "C (A1 2)".
		/// </summary>
		public string IdRaport => (blednyObiekt.RodzajCiagu != null ? Dictionaries.GetAlias(blednyObiekt.RodzajCiagu) : null) + " (" + IdIIP + ")";
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " "+ BlednyObiekt.IdIIP.WersjaId;
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// An absent error number yields int.MaxValue, placing the error last in an ascending sort.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public SytaVio.GML.Geometry.GeometryCollection Geom { get => blednyObiekt.Geom; }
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
