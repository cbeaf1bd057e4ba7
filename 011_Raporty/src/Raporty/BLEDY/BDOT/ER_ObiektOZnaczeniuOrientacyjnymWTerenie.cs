/*
 * Exposes a validation error on a BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie object through the map
 * and data report interfaces, reading everything from the object and error held by the base class.
 * The report label prefers the alias of RodzajObOrient over the raw identifier.
 */
using SytaVio;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System;

namespace Raporty.BLEDY.BDOT
{
    class ER_ObiektOZnaczeniuOrientacyjnymWTerenie : BladGeneric<SytaVio.BDOT500.Inne.BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_ObiektOZnaczeniuOrientacyjnymWTerenie(Blad a) : base(a) { }


        /// <summary>
        /// Only a null alias triggers the fallback; any non-null result, even an empty one, is
        /// shown instead of the identifier.
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajObOrient) ?? (" ("+ IdIIP +")");
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId +" "+ BlednyObiekt.IdIIP.WersjaId;


        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Errors without a number get int.MaxValue, the largest int, so they compare after every
        /// numbered error.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;

        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        System.Collections.Generic.List<string> IRaportDataInterface.BlednaWartosc => base.BlednaWartosc;
        System.Collections.Generic.List<string> IRaportDataInterface.BlednyAtrybut => base.BlednyAtrybut;
        WagaBledu? IRaportDataInterface.WagaBledu => base.WagaBledu;
        KategoriaBledu? IRaportDataInterface.KategoriaBledu => base.KategoriaBledu;
        string IRaportDataInterface.Opis => base.Opis;
        string IRaportDataInterface.KlasaObiektu => base.KlasaObiektu;
        string IRaportDataInterface.Uwagi => base.Uwagi;
        string IRaportDataInterface.BledneWartosci => base.BledneWartosci;
        string IRaportDataInterface.BledneAtrybuty => base.BledneAtrybuty;
        int? IRaportDataInterface.NrBledu => base.NrBledu;
        object IRaportDataInterface.GenericBlednyObiekt => base.GenericBlednyObiekt;
    }
}
