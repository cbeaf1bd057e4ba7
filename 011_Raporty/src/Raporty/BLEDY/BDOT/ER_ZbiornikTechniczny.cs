/*
 * Exposes a Blad record about a BDZ_ZbiornikTechniczny object to the report map and data views.
 * The base class holds the object. This class derives a label, identifier, type, date, sort key
 * and geometry from it and forwards inherited error details.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.Budowle;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_ZbiornikTechniczny : BladGeneric<BDZ_ZbiornikTechniczny>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_ZbiornikTechniczny(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// Uses the alias of RodzajZbiornika. When GetAlias returns null, it shows IdIIP in
        /// parentheses after a space.
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajZbiornika) ?? " (" + IdIIP + ")";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        /// <summary>
        /// GetType gives the runtime type, which may be a subclass of BDZ_ZbiornikTechniczny.
        /// </summary>
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Unnumbered errors take int.MaxValue and so sort last in ascending order.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion
        #region uzupełnienie interfejsu danych
        /// <summary>
        /// These members forward the inherited members of the same names.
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
