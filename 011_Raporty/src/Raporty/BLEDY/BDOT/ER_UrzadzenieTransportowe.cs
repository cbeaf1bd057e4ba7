/*
 * Shows one Blad record about a BDZ_UrzadzenieTransportowe object in report maps and data tables.
 * The object comes from BladGeneric. The properties here derive the label, identifier, sort key
 * and geometry from it, and the explicit members forward inherited error details.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.Budowle;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_UrzadzenieTransportowe : BladGeneric<BDZ_UrzadzenieTransportowe>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_UrzadzenieTransportowe(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// The label is the alias of RodzajUrzTransp. A null alias falls back to IdIIP wrapped in
        /// parentheses with a leading space.
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajUrzTransp) ?? " (" + IdIIP + ")";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Comparison key: the error number, or int.MaxValue when it is missing, so unnumbered
        /// errors compare after numbered ones.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion

        #region uzupełnienie interfejsu danych
        /// <summary>
        /// These members return the inherited members of the same names unchanged.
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
