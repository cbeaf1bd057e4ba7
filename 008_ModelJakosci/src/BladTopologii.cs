/*
 * Records a topology error found at one or more geometries. Each constructor flattens the
 * coordinates of every given geometry into a "X Y" text joined by ";" for the base Blad and keeps
 * the geometries in a list. ToCsvLine later reads that list to emit one tab-separated line per
 * coordinate.
 */
using NetTopologySuite.Geometries;
using SytaVio;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ModelJakosci
{
    internal class BladTopologii : Blad
    {
        List<Geometry> _lokalizacjaBledu;

        /// <summary>
        /// A point at (10, 20) gives the location text "10 20", and a line through (0, 0) and (1,
        /// 2) gives "0 0;1 2"; numbers are formatted with the current culture.
        /// </summary>
        public BladTopologii(BladKatalogowy bladKatalogowy, object blednyObiekt, String blednyAtrybut, Geometry lokalizacjaBledu) :
            base(bladKatalogowy, blednyObiekt, blednyAtrybut, String.Join(";", lokalizacjaBledu.Coordinates.Select(p => string.Format("{0} {1}", p.X, p.Y))))
        {
            _lokalizacjaBledu = new List<Geometry> { lokalizacjaBledu };
        }

        /// <summary>
        /// Same as the constructor above, with the faulty attribute fixed to "Geometria".
        /// </summary>
        public BladTopologii(BladKatalogowy bladKatalogowy, object blednyObiekt, Geometry lokalizacjaBledu) :
           base(bladKatalogowy, blednyObiekt, "Geometria", String.Join(";", lokalizacjaBledu.Coordinates.Select(p => string.Format("{0} {1}", p.X, p.Y))))
        {
            _lokalizacjaBledu = new List<Geometry> { lokalizacjaBledu };
        }

        /// <summary>
        /// Coordinates of all geometries are joined in order into one list, so the text does not
        /// show where one geometry ends. The sequence is enumerated twice, once here and once for
        /// the list copy.
        /// </summary>
        public BladTopologii(BladKatalogowy bladKatalogowy, object blednyObiekt, String blednyAtrybut, IEnumerable<Geometry> lokalizacjaBledu) :
            base(bladKatalogowy, blednyObiekt, blednyAtrybut, String.Join(";", lokalizacjaBledu.SelectMany(g => g.Coordinates.Select(p => string.Format("{0} {1}", p.X, p.Y)))))
        {
            _lokalizacjaBledu = new List<Geometry>(lokalizacjaBledu);
        }

        public BladTopologii(BladKatalogowy bladKatalogowy, object blednyObiekt, IEnumerable<Geometry> lokalizacjaBledu) :
           base(bladKatalogowy, blednyObiekt, "Geometria", String.Join(";", lokalizacjaBledu.SelectMany(g => g.Coordinates.Select(p => string.Format("{0} {1}", p.X, p.Y)))))
        {
            _lokalizacjaBledu = new List<Geometry>(lokalizacjaBledu);
        }

        /// <summary>
        /// Metoda pozwala na wypisanie w postaci stringa każdego punktu lokalizacji błędu w CSV w postaci: 
        /// P.Y, P.X, KlasaObiektu, NumerBledu
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> ToCsvLine()
        {

            // Lazily yields one line per vertex of every stored geometry, in list order, so a
            // polygon yields several lines.
            foreach (Coordinate p in _lokalizacjaBledu.SelectMany(x => x.Coordinates))
            {
                yield return $"{p.Y}\t{p.X}\t{base.KlasaObiektu}\t{nrBledu}";
            }
        }

        /// <summary>
        /// Returns four tab-separated column names for the lines built by ToCsvLine.
        /// </summary>
        public static string GetCSVHeader()
        {
            return "X\tY\tKlasaObiektu\tNumerBledu";
        }
    }
}
