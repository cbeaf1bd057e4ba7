/*
 * Exposes one Blad record about a BDZ_Ulica object through the report map and data interfaces.
 * Here the label comes from the object's name, not from a dictionary alias. The remaining members
 * read the object held by BladGeneric or forward inherited error fields.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_Ulica : BladGeneric<BDZ_Ulica>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_Ulica(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// The label is Nazwa itself. Only a null Nazwa falls back to " (" + IdIIP + ")", so an
        /// empty name yields an empty label.
        /// </summary>
        public string IdRaport => blednyObiekt.Nazwa ?? " (" + IdIIP + ")";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Unnumbered errors take int.MaxValue and so compare after every numbered error.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion
        #region uzupełnienie interfejsu danych
        /// <summary>
        /// These members forward to the inherited ones of the same names without change.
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
