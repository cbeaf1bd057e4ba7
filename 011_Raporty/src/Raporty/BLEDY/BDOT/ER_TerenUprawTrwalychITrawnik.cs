/*
 * Adapts a Blad record whose offending object is a BDZ_TerenUprawTrwalychITrawnik for report maps
 * and data tables. The base class stores the object. The properties here read its kind,
 * identifier, start value and geometry, and the explicit members pass inherited error details
 * through.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.PokrycieTerenu;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_TerenUprawTrwalychITrawnik : BladGeneric<BDZ_TerenUprawTrwalychITrawnik>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_TerenUprawTrwalychITrawnik(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// Shows the alias of RodzajUpraw. When GetAlias yields null, it shows the local id and
        /// version in parentheses after a space.
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajUpraw) ?? " (" + IdIIP + ")";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A null nrBledu maps to int.MaxValue, which places unnumbered errors after numbered ones
        /// in an ascending comparison.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion
        #region uzupełnienie interfejsu danych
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
