/*
 * Wraps a reported error about a building for map and data reports. The label is the building id
 * plus the object identifier. GetDzialki finds the parcels to draw with the building: the linked
 * parcels if any exist, otherwise a search by geometry extent.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raporty.BLEDY {
    class ER_Budynek : BladGeneric<EGB_Budynek>, IRaportMapInterface, IRaportDataInterface {
        public ER_Budynek(Blad a) : base(a) { }

        public string IdRaport => blednyObiekt.IdBudynku + " (" + IdIIP + ")";

        public string IdIIP => base.BlednyObiekt.IdIIP.LokalnyId + " " + base.BlednyObiekt.IdIIP.WersjaId.ToString();

        public Type Typ => blednyObiekt.GetType();

        public string Data => blednyObiekt.StartWersjaObiekt.ToString();

        /// <summary>
        /// Builds a new collection on every call from the building's own parcel links. The spatial
        /// search runs only when there are no links.
        /// </summary>
        public FeatureCollection GetDzialki(Manager gmlManager) {
            FeatureCollection retVal = new FeatureCollection();
            foreach (EGB_DzialkaEwidencyjna dzialka in blednyObiekt.DzialkaZabudowanaBudynkiem) { retVal.Add(dzialka); }
            // With no linked parcel, each geometry member's bounding extent is passed to the
            // manager's GetFeatures. Contains keeps a parcel found by several members from being
            // added twice.
            if (retVal.Count <= 0) {
                foreach(GM_Object obj in blednyObiekt.Geom) {
                    foreach (EGB_DzialkaEwidencyjna dzialka in gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(obj.Bound, true).Values) {
                        if (!retVal.Contains(dzialka)) retVal.Add(dzialka);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// An error number of null gives Int32.MaxValue, so the error comes after all numbered
        /// errors.
        /// </summary>
        public int Comp => nrBledu ?? Int32.MaxValue;

        public GeometryCollection Geom => blednyObiekt.Geom;


        /// <summary>
        /// These members forward the base error's fields as they are.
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
