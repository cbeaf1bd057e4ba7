/*
 * Wraps a validation error whose faulty object is an EGB_PunktGraniczny and offers it to map
 * reports as well as data reports. Besides the label, type, version start, geometry and comparison
 * key, it can collect related EGB_DzialkaEwidencyjna features through a SytaVio.Manager. It first
 * runs a direct lookup on the object. Only if that finds nothing does it search by the bounds of
 * each of the object's geometries. The IRaportDataInterface members are explicit forwards to
 * BladGeneric.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using ModelJakosci;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raporty.BLEDY
{
    class ER_PunktGraniczny : BladGeneric<EGB_PunktGraniczny>, IRaportMapInterface, IRaportDataInterface
    {
        public ER_PunktGraniczny(Blad a) : base(a)
        {
        }
        public string IdRaport
        {
            get
            {
                // The label is IdPunktu followed by IdIIP in parentheses; for example, "P1" with
                // IdIIP "L V" gives "P1 (L V)".
                return blednyObiekt.IdPunktu + " (" + IdIIP + ")";
            }
        }
        public string IdIIP
        {
            get
            {
                // The local id and the version id are joined by a space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }
        public Type Typ
        {
            get { return blednyObiekt.GetType(); }
        }
        public string Data
        {
            get { return blednyObiekt.StartWersjaObiekt.ToString(); }
        }

        public FeatureCollection GetDzialki(SytaVio.Manager gmlManager)
        {
            // The first lookup passes the object itself. A non-empty result is returned as is, and
            // the geometric search is skipped.
            FeatureCollection fs = gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(blednyObiekt, true);
            if (fs.Count <= 0)
            {
                // In the fallback, each geometry's Bound is queried. The Contains check keeps a
                // feature found through several geometries from being added twice. If the object
                // has no geometries, the empty collection from the first lookup is returned.
                foreach (GM_Object geom in blednyObiekt.Geom)
                    foreach (EGB_DzialkaEwidencyjna d in gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(geom.Bound, true).Values)
                        if (!fs.Contains(d))
                            fs.Add(d, false);
            }
            return fs;
        }
        public int Comp
        {
            // A null error number yields int.MaxValue, so the error compares after numbered ones.
            get { return nrBledu ?? int.MaxValue; }
        }
       
        public GeometryCollection Geom
        {
            get
            {
                return blednyObiekt.Geom;
            }
        }

        /// <summary>
        /// The explicit members below are reached only through an IRaportDataInterface reference,
        /// and each returns its base value unchanged.
        /// </summary>
        string IRaportDataInterface.SzczegolyBledu
        {
            get
            {
                return base.SzczegolyBledu;
            }
        }

        List<string> IRaportDataInterface.BlednaWartosc
        {
            get
            {
                return base.BlednaWartosc;
            }
        }

        List<string> IRaportDataInterface.BlednyAtrybut
        {
            get
            {
                return base.BlednyAtrybut;
            }
        }

        WagaBledu? IRaportDataInterface.WagaBledu
        {
            get
            {
                return base.WagaBledu;
            }
        }

        KategoriaBledu? IRaportDataInterface.KategoriaBledu
        {
            get
            {
                return base.KategoriaBledu;
            }
        }

        string IRaportDataInterface.Opis
        {
            get
            {
                return base.Opis;
            }
        }

        string IRaportDataInterface.KlasaObiektu
        {
            get
            {
                return base.KlasaObiektu;
            }
        }

        string IRaportDataInterface.Uwagi
        {
            get
            {
                return base.Uwagi;
            }
        }

        string IRaportDataInterface.BledneWartosci
        {
            get
            {
                return base.BledneWartosci;
            }
        }

        string IRaportDataInterface.BledneAtrybuty
        {
            get
            {
                return base.BledneAtrybuty;
            }
        }

        int? IRaportDataInterface.NrBledu
        {
            get
            {
                return base.NrBledu;
            }
        }

        object IRaportDataInterface.GenericBlednyObiekt
        {
            get
            {
                return base.GenericBlednyObiekt;
            }
        }
    }
}
