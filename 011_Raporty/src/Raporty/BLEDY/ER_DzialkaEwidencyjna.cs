/*
 * Wraps a reported error about a cadastral parcel for map and data reports. The label is the
 * parcel id with the object identifier. For map output, the parcel itself is the only parcel
 * returned.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;

namespace Raporty.BLEDY {
    class ER_DzialkaEwidencyjna : BladGeneric<EGB_DzialkaEwidencyjna>, IRaportMapInterface, IRaportDataInterface {
        public ER_DzialkaEwidencyjna(Blad a) : base(a) { }

        public string IdRaport => blednyObiekt.IdDzialki + " (" + IdIIP + ")";

        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartWersjaObiekt.ToString();

        /// <summary>
        /// Ignores the manager and returns a new collection holding only the faulty parcel. The
        /// initializer calls the collection's two-argument Add with false.
        /// </summary>
        public FeatureCollection GetDzialki(Manager gmlManager) {
            return new FeatureCollection() { { blednyObiekt, false } };
        }

        /// <summary>
        /// Unnumbered errors get Int32.MaxValue, so they sort behind every numbered one.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        /// <summary>
        /// Geometry is taken straight from the faulty parcel.
        /// </summary>
        public GeometryCollection Geom => blednyObiekt.Geom;

        /// <summary>
        /// These members pass the base error's fields through unchanged.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu => base.SzczegolyBledu;
        List<string> IRaportDataInterface.BlednaWartosc => base.BlednaWartosc;
        List<string> IRaportDataInterface.BlednyAtrybut => base.BlednyAtrybut;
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
