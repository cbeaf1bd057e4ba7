/*
 * Presents a Blad record about a BDZ_WodaPowierzchniowa object to the report map and data views.
 * Its label prefers the object's own name, then a dictionary alias, then the identifier. The
 * remaining members read the object held by BladGeneric or forward inherited error fields.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_WodaPowierzchniowa : BladGeneric<BDZ_WodaPowierzchniowa>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_WodaPowierzchniowa(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// A non-empty Nazwa wins and gets a trailing space, so "X" becomes "X ". A null or empty
        /// Nazwa uses the RodzajWodyPow alias, and if that is null too, " (" + IdIIP + ")". Because
        /// ?: binds looser than ??, that fallback belongs only to the alias branch.
        /// </summary>
        public string IdRaport => String.IsNullOrEmpty(blednyObiekt.Nazwa) ? Dictionaries.GetAlias(blednyObiekt.RodzajWodyPow) ?? " (" + IdIIP + ")" : blednyObiekt.Nazwa + " ";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Unnumbered errors get int.MaxValue and compare after numbered ones.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion

        #region uzupełnienie interfejsu danych
        /// <summary>
        /// Explicit members that forward the inherited members of the same names.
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
