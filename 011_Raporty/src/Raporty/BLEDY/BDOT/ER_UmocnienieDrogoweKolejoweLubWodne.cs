/*
 * Turns a Blad record about a BDZ_UmocnienieDrogoweKolejoweLubWodne object into an entry for the
 * report map and data views. BladGeneric keeps the object. This class builds the label and
 * identifier from it, returns its geometry, and relays the inherited error fields.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.Budowle;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_UmocnienieDrogoweKolejoweLubWodne : BladGeneric<BDZ_UmocnienieDrogoweKolejoweLubWodne>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_UmocnienieDrogoweKolejoweLubWodne(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// Uses the alias of RodzajUmocn. A null alias becomes " (" followed by LokalnyId, a space,
        /// WersjaId's text and ")".
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajUmocn) ?? " (" + IdIIP + ")";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// When nrBledu is null the key is int.MaxValue, which puts the error after all numbered
        /// ones in ascending order.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion

        #region uzupełnienie interfejsu danych
        /// <summary>
        /// Explicit implementations that only pass the inherited members of the same names through.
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
