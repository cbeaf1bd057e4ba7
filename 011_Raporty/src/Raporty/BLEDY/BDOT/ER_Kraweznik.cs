/*
 * Adapts a validation error that concerns a BDZ_Kraweznik object to the report and map interfaces.
 * The constructor hands the Blad to the base class, and each property then derives its value from
 * the stored object or error number when read, so nothing is cached here.
 */
using SytaVio;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using System;

namespace Raporty.BLEDY.BDOT
{
    class ER_Kraweznik : BladGeneric<SytaVio.BDOT500.Komunikacja.BDZ_Kraweznik>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_Kraweznik(Blad a) : base(a) { }

        public string IdRaport => " (" + (IdIIP) + ")";
        /// <summary>
        /// Joins the local id and the version id with one space; IdRaport wraps this in " (" and
        /// ")".
        /// </summary>
        public string IdIIP => BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId;


        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartObiekt.ToString();
        public int Comp => nrBledu ?? int.MaxValue;
        public GeometryCollection Geom => blednyObiekt.Geom;

        /// <summary>
        /// Explicit implementations forward each IRaportDataInterface member to the base member of
        /// the same name and add no logic.
        /// </summary>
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
