/*
 * Presents one Blad record about a BDZ_TerenLesnyZadrzewionyLubZakrzewiony object to the report
 * map and data views. BladGeneric holds the record and the object. This class derives a label,
 * key, date and geometry from the object and re-exposes inherited error fields.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_TerenLesnyZadrzewionyLubZakrzewiony : BladGeneric<BDZ_TerenLesnyZadrzewionyLubZakrzewiony>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_TerenLesnyZadrzewionyLubZakrzewiony(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// The label is the alias of RodzajTerLesn. If GetAlias returns null, it becomes IdIIP in
        /// parentheses with a leading space: LokalnyId "L1" gives " (L1 ", then WersjaId's text,
        /// then ")".
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajTerLesn) ?? " (" + IdIIP + ")";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A missing error number becomes int.MaxValue, so such errors compare after all numbered
        /// ones.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;

        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion
        #region uzupełnienie interfejsu danych
        /// <summary>
        /// These explicit members only forward to the inherited members of the same names.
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
        #endregion
    }
}
