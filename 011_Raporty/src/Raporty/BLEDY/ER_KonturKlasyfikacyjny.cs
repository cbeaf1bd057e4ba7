/*
 * Wraps one Blad about an EGB_KonturKlasyfikacyjny for both the text report and the map. Besides
 * the identifier, type, date and Comp properties, it exposes the contour geometry. GetDzialki
 * turns that geometry into the parcels found through a Manager. The constructor passes the Blad to
 * BladGeneric, and every property reads the wrapped object or a base member on each call. The
 * explicit IRaportDataInterface members forward base values.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raporty.BLEDY
{
    class ER_KonturKlasyfikacyjny : BladGeneric<EGB_KonturKlasyfikacyjny>, IRaportTextInterface, IRaportMapInterface
    {
        /// <summary>
        /// Holds no fields; all data comes from the Blad kept by BladGeneric.
        /// </summary>
        public ER_KonturKlasyfikacyjny(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // Contour identifier followed by IdIIP in parentheses, e.g. K and "L V" give "K (L
                // V)".
                return blednyObiekt.IdKonturu + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // Joins the local id and the version with one space.
                return BlednyObiekt.IdIIP.LokalnyId + " " + BlednyObiekt.IdIIP.WersjaId.ToString();
            }
        }

        public Type Typ
        {
            get
            {
                return blednyObiekt.GetType();
            }
        }

        public string Data
        {
            get
            {
                return blednyObiekt.StartWersjaObiekt.ToString();
            }
        }

        /// <summary>
        /// Collects the parcels that the Manager returns for each geometry part's bound into one
        /// collection. An empty Geom gives an empty collection, and each call builds a new
        /// collection.
        /// </summary>
        public FeatureCollection GetDzialki(Manager gmlManager)
        {
            var f = new FeatureCollection();
            foreach (GM_Object item in blednyObiekt.Geom)
            {
                // The query is made per part using that part's Bound, not the whole collection at
                // once.
                var dzialki = gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(item.Bound, true);
                foreach (EGB_DzialkaEwidencyjna d in dzialki.Values)
                {
                    // A parcel can match the bounds of several parts, so Contains keeps each one
                    // only once. For example, two parts whose bounds both return parcel A give a
                    // collection holding A once.
                    if (!f.Contains(d))
                        f.Add(d, false);
                }
            }
            return f;
        }

        public int Comp
        {
            get
            {
                // A missing error number becomes int.MaxValue, so unnumbered errors rank above
                // every numbered one.
                return (nrBledu ?? int.MaxValue);
            }
        }

        public GeometryCollection Geom
        {
            get
            {
                // The same geometry that GetDzialki iterates over.
                return blednyObiekt.Geom;
            }
        }

        /// <summary>
        /// Each explicit member is reachable only through IRaportDataInterface and returns the base
        /// value unchanged.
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
