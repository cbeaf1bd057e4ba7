/*
 * Wraps one Blad about an EGB_KonturUzytkuGruntowego for both the text report and the map. The
 * constructor passes the Blad to BladGeneric. The identifier, type and date properties read the
 * wrapped object, and Geom exposes its geometry. GetDzialki walks that geometry and gathers,
 * without repeats, the parcels a Manager finds for each part's bound. Comp maps the optional error
 * number to an int, and the explicit IRaportDataInterface members forward base values.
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
    class ER_KonturUzytkuGruntowego : BladGeneric<EGB_KonturUzytkuGruntowego>, IRaportTextInterface, IRaportMapInterface
    {
        /// <summary>
        /// The class adds no fields, so the Blad handed to the base class is its only state.
        /// </summary>
        public ER_KonturUzytkuGruntowego(Blad a) : base(a) { }

        public string IdRaport
        {
            get
            {
                // Land use identifier with IdIIP in parentheses, e.g. U and "L V" give "U (L V)".
                return blednyObiekt.IdUzytku + " (" + IdIIP + ")";
            }
        }

        public string IdIIP
        {
            get
            {
                // The local id and version, separated by a single space.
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
        /// Returns a fresh collection on every call, so the result reflects the Manager's data at
        /// call time. A Geom with no parts yields an empty result.
        /// </summary>
        public FeatureCollection GetDzialki(Manager gmlManager)
        {
            var f = new FeatureCollection();
            foreach (GM_Object item in blednyObiekt.Geom)
            {
                // One query per geometry part, each bounded by that part's Bound.
                var dzialki = gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(item.Bound, true);
                foreach (EGB_DzialkaEwidencyjna d in dzialki.Values)
                {
                    // Deduplicates across parts. If parcel A comes back for both of two parts, it
                    // is added on the first and skipped on the second, leaving one entry.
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
                // With no error number, int.MaxValue is returned, so errors 2 and none give 2 and
                // 2147483647.
                return (nrBledu ?? int.MaxValue);
            }
        }

        public GeometryCollection Geom
        {
            get
            {
                // Returns the same geometry that GetDzialki iterates over.
                return blednyObiekt.Geom;
            }
        }

        /// <summary>
        /// Explicit members are reachable only through IRaportDataInterface and return base values
        /// as they are.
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
