/*
 * Wraps one Blad record about a BDZ_WysokaBudowlaTechniczna object for the report map and data
 * interfaces. BladGeneric supplies the object. This class derives its label, identifier, type,
 * date and geometry, and relays the inherited error fields unchanged.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.Budowle;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_WysokaBudowlaTechniczna : BladGeneric<BDZ_WysokaBudowlaTechniczna>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_WysokaBudowlaTechniczna(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// Uses the alias of RodzajBudTechn. A null alias falls back to " (" + IdIIP + ")".
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajBudTechn) ?? " (" + IdIIP + ")";
        /// <summary>
        /// Joins LokalnyId and WersjaId's ToString text with one space. It reads the object through
        /// the BlednyObiekt property rather than the field.
        /// </summary>
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// A missing number maps to int.MaxValue, so the error compares after all numbered ones.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion

        #region uzupełnienie interfejsu danych
        /// <summary>
        /// Each member returns the inherited member of the same name.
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
