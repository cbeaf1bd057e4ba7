/*
 * Wraps a Blad record about a BDZ_Tor object so it can be drawn on the report map and listed in
 * the data view. BladGeneric<BDZ_Tor> supplies the object and the error fields, and this class
 * only reads them.
 */
using System;
using System.Collections.Generic;
using SytaVio;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.GML.Geometry;

namespace Raporty.BLEDY.BDOT
{
    class ER_Tor : BladGeneric<BDZ_Tor>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_Tor(Blad a) : base(a)
        {
        }
        #region To samo dla każdego obiektu
        /// <summary>
        /// A null alias for RodzajTor falls back to " (" + IdIIP + ")", so such objects are still
        /// told apart by LokalnyId and WersjaId.
        /// </summary>
        public string IdRaport => Dictionaries.GetAlias(blednyObiekt.RodzajTor) ?? " (" + IdIIP + ")";
        public string IdIIP => this.BlednyObiekt.IdIIP.LokalnyId + " " + this.BlednyObiekt.IdIIP.WersjaId.ToString();
        public Type Typ => blednyObiekt.GetType();
        public string Data => blednyObiekt.StartObiekt.ToString();
        /// <summary>
        /// Comp ranks errors by number, and unnumbered ones get int.MaxValue.
        /// </summary>
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;
        #endregion

        #region uzupełnienie interfejsu danych
        /// <summary>
        /// Each of these explicit members returns the inherited member of the same name unchanged.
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
