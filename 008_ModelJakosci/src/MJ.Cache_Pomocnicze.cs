/*
 * Converts GML geometries into NetTopologySuite geometries through WKT, fills lookup structures
 * from the manager's feature collection, and provides generic checks that return lists of Blad
 * errors. InitializeFeatureCollections sorts features into type lists, version lists and per-type
 * indices, and InitializeCache then indexes the same features spatially. Most checks accept either
 * a FeatureCollection, which they enumerate for type T, or any sequence, together with a selector
 * expression. The expression is compiled to read the value and is also inspected to get the
 * attribute name stored in each error. Checks only return errors; DopiszBledy and DopiszBlad
 * attach them to the manager's list and to the offending feature.
 */
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.EGiB;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using LicenseManager;
using MigracjaDanych;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.IO;
using NetTopologySuite.Operation.Overlay;
using NetTopologySuite.Operation.Union;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Source of the FeatureCollection walked by both initialization passes, and owner of the
        /// Bledy list that errors are finally appended to.
        /// </summary>
        private Manager manager;

        /// <summary>
        /// Chains to the single-argument constructor first, so that constructor has already run
        /// when the parameters are stored.
        /// </summary>
        public MJ(Manager manager, MJParams mjParams) : this(manager)
        {
            this.mjParams = mjParams;
        }
        public event EventHandler<MJEventArgs> MJNotice;
        public event EventHandler<MJEventArgs> MJNoticeForProcedure;
        /// <summary>
        /// Serializes the GML line to WKT and parses it with wktReader. A parse failure, or WKT
        /// that is not a LINESTRING (the cast fails), returns null instead of throwing.
        /// </summary>
        private NetTopologySuite.Geometries.LineString ToNTSLineString(SytaVio.GML.Geometry.LineString lineString)
        {
            if (lineString == null)
                return null;

            try
            {
                return (NetTopologySuite.Geometries.LineString)this.wktReader.Read(lineString.ToWKT());
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the ring's WKT and casts the result to Polygon. Null is returned for null input,
        /// and also for any WKT that the reader does not turn into a Polygon.
        /// </summary>
        private NetTopologySuite.Geometries.Polygon ToNTSLinearRing(SytaVio.GML.Geometry.LinearRing linearRing)
        {
            if (linearRing == null)
                return null;

            linearRing.ToWKT();
            try
            {
                return (NetTopologySuite.Geometries.Polygon)this.wktReader.Read(linearRing.ToWKT());
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same WKT round trip as the other converters: null input, a parse error or a non-polygon
        /// result all give null.
        /// </summary>
        private NetTopologySuite.Geometries.Polygon ToNTSPolygon(GM_Surface gm_surface)
        {
            if (gm_surface == null)
                return null;

            try
            {
                return (NetTopologySuite.Geometries.Polygon)this.wktReader.Read(gm_surface.ToWKT());
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns null unless the multi-surface's WKT parses to a MultiPolygon.
        /// </summary>
        private NetTopologySuite.Geometries.MultiPolygon ToNTSMultiPolygon(MultiSurface multiSurface)
        {
            if (multiSurface == null)
                return null;

            try
            {
                return (NetTopologySuite.Geometries.MultiPolygon)this.wktReader.Read(multiSurface.ToWKT());
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Builds the type indices in the order BDOT500, GESUT, EGiB.
        /// </summary>
        private void InitializeTypeIndex()
        {
            InitializeTypeIndexBDOT();
            InitializeTypeIndexGESUT();
            InitializeTypeIndexEGiB();
        }

        /// <summary>
        /// Функция анализирующая два объекта типа нобр поля DateTime. null эквивалентен самому раннему времени
        /// </summary>
        /// <returns>-1 если a раньше b, 1 - если a позже b и 0 при равенстве</returns>
        private int CompareDateTime(DateTime? a, DateTime? b)
        {
            // Null becomes DateTime.MinValue before comparing. For example, null against any real
            // date gives a negative result, and null against null gives 0.
            return DateTime.Compare(a ?? DateTime.MinValue, b ?? DateTime.MinValue);
        }

        /// <summary>
        /// Looks up by the exact runtime key typeof(T), so an index registered for a base or
        /// derived type is not found. A missing or null entry throws ArgumentException rather than
        /// returning null.
        /// </summary>
        private Dictionary<string, Geometry> GetSpatialCache<T>() where T : FeatureMember, IGeom
        {
            var geomCache = _typeSpatialIndex.ContainsKey(typeof(T)) ? _typeSpatialIndex[typeof(T)] : null;
            if (geomCache == null)
                throw new ArgumentException("Brak indeksu geometrii dla danego rodzaju Feature");
            return geomCache;
        }
        /// <summary>
        /// Same exact-type lookup as GetSpatialCache, for the feature index. It throws when T has
        /// no entry.
        /// </summary>
        private FeatureCollection GetCache<T>() where T : FeatureMember
        {
            var featureCache = _typeIndex.ContainsKey(typeof(T)) ? _typeIndex[typeof(T)] : null;
            if (featureCache == null)
                throw new ArgumentException("Brak indeksu dla danego rodzaju Feature");
            return featureCache;
        }

        /// <summary>
        /// Single pass over all manager features. The three type checks at the top are independent,
        /// so one feature can be added to more than one collection. The switch below then picks at
        /// most one indexing case.
        /// </summary>
        private void InitializeFeatureCollections()
        {
            foreach (FeatureMember featureMember in this.manager.FeatureCollection.Values)
            {
                if (featureMember is EGB_OgolnyObiekt ogolnyObiekt)
                    this.ogolneObiekty.Add(ogolnyObiekt, false);

                if (featureMember is GES_ObiektGESUT gesObiekt)
                    this.gES_ObiektyGESUT.Add(gesObiekt, false);

                if (featureMember is GES_Przewod przewod)
                    this.gES_Przewody.Add(przewod, false);

                if (featureMember is IObiektWersjonowany obiektWersjonowany && obiektWersjonowany.IdIIP != null)
                {
                    // The key is the namespace directly followed by the local id. Every version
                    // sharing that key is collected into one list.
                    string idObiektu = obiektWersjonowany.IdIIP.PrzestrzenNazw + obiektWersjonowany.IdIIP.LokalnyId;
                    if (!obiektyWersje.ContainsKey(idObiektu))
                        obiektyWersje.Add(idObiektu, new List<IObiektWersjonowany>() { obiektWersjonowany });
                    else
                        obiektyWersje[idObiektu].Add(obiektWersjonowany);
                }

                // Only the first matching case runs, so the case order decides which Indexuj
                // overload handles a feature that matches several patterns.
                switch (featureMember)
                {
                    case EGB_ReferencyjnyObiektPrzestrzenny referencyjny:
                        Indexuj(referencyjny);
                        break;
                    case GES_ObiektGESUT obiektGesut:
                        Indexuj(obiektGesut);
                        break;
                    case BDZ_ObiektBDOT500 bdzObiekt:
                        Indexuj(bdzObiekt);
                        break;
                    case BT_Dokument dokument:
                        dokumenty.Add(dokument, false);
                        break;
                }
            }

            // Sorts each object's versions ascending by version start. Versions with no CyklZycia
            // or no start date count as MinValue and come first.
            foreach (List<IObiektWersjonowany> wersjaObiektu in obiektyWersje.Values)
            {
                wersjaObiektu.Sort(delegate (IObiektWersjonowany a, IObiektWersjonowany b)
                {
                    return CompareDateTime(a.CyklZycia?.PoczatekWersjiObiektu,
                        b.CyklZycia?.PoczatekWersjiObiektu);
                }
                );
            }
        }

        /// <summary>
        /// Second pass over the same features, adding geometries to the spatial caches. An
        /// exception while indexing one feature is swallowed, so the loop continues with the rest.
        /// </summary>
        private void InitializeCache()
        {
            foreach (FeatureMember featureMember in this.manager.FeatureCollection.Values)
            {
                try
                {
                    switch(featureMember)
                    {
                        case EGB_OgolnyObiekt ogolny:
                            IndexujPrzestrzennie(ogolny);
                            break;
                        case GES_ObiektGESUT gesObiekt:
                            IndexujPrzestrzennie(gesObiekt);
                            break;
                        case BDZ_ObiektBDOT500 bdzObiekt:
                            IndexujPrzestrzennie(bdzObiekt);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private NetTopologySuite.Geometries.Geometry GetNTSGeometry(GM_Object geometry)
        {
            // Delegates to the generic overload with the base NTS Geometry as the target type, so
            // no cast can fail on geometry kind.
            return GetNTSGeometry<NetTopologySuite.Geometries.Geometry, GM_Object>(geometry);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public T GetNTSGeometry<T, K>(K geometry) where T : Geometry where K : GM_Object
        {
            // Null input gives default(T), that is null, because T is a reference type.
            if (geometry == null) return default(T);
            try
            {
                var wkt = geometry.ToWKT();
                var geom = (T)wktReader.Read(wkt);
                // The SRID is copied from the GML object because it is not part of the WKT text
                // that was parsed.
                geom.SRID = geometry.Srid;
                return geom;
            }
            catch (Exception)
            {
                // A parse error or a cast to the wrong T also yields null, so callers must check
                // the result.
                return default(T);
            }
        }

        /// <summary>
        /// A valid geometry is tagged with its feature in UserData, mapped by feature Id, mapped by
        /// WKT text to the feature, and optionally inserted into the STRtree by envelope. A null or
        /// invalid geometry is still recorded as Id mapped to null. Dictionary.Add throws if the
        /// same feature Id is inserted twice.
        /// </summary>
        private void InsertIntoCache<T>(Geometry geometry, T featureMember, Dictionary<string, Geometry> featureGeomCache, 
            Dictionary<string, T> geomFeatureCache, STRtree<Geometry> spatialIndex = null) where T : FeatureMember
        {
            if (!Equals(geometry, null) && geometry.IsValid)
            {
                geometry.UserData = featureMember;
                featureGeomCache.Add(featureMember.Id, geometry);
                // For identical WKT text only the first feature is kept, so later features with
                // the same geometry are not reachable through this map.
                if (!geomFeatureCache.ContainsKey(geometry.AsText()))
                    geomFeatureCache.Add(geometry.AsText(), featureMember);
                if (spatialIndex != null)
                    spatialIndex.Insert(geometry.EnvelopeInternal, geometry);
            }
            else
            {
                featureGeomCache.Add(featureMember.Id, null);
            }
        }
        #region funkcje pomocnicze



        private List<Blad> ZbadajPrzylegajaceObiekty<T>(FeatureCollection obiekty, Func<T, Geometry> selektorGeometrii, STRtree<Geometry> spatialIndex, double tolerancja, int nrBledu) where T : FeatureMember
        {
            // Enumerates the collection's members of type T and runs the sequence overload.
            return ZbadajPrzylegajaceObiekty<T>(obiekty.Enumerate<T>(), selektorGeometrii, spatialIndex, tolerancja, nrBledu);
        }
        /// <summary>
        /// For each feature the STRtree is queried with the unbuffered envelope. A candidate is
        /// reported when it belongs to another feature (compared by UserData), intersects the
        /// geometry buffered by half the tolerance (tolerance 0.2 gives a buffer of 0.1), and
        /// shares at least one point from GetPoints. If both features are in the sequence and in
        /// the index, the pair is reported once from each side.
        /// </summary>
        private List<Blad> ZbadajPrzylegajaceObiekty<T>(IEnumerable<T> obiekty, Func<T, Geometry> selektorGeometrii, STRtree<Geometry> spatialIndex, double tolerancja, int nrBledu) where T : FeatureMember
        {
            List<Blad> bledy = new List<Blad>();

            foreach (T feature in obiekty)
            {
                Geometry geom = selektorGeometrii(feature);
                if (geom != null)
                {

                    Geometry geomBuffer = geom.Buffer(tolerancja / 2);
                    IEnumerable<NetTopologySuite.Geometries.Point> currentPoints = GetPoints(geom);
                    bledy.AddRange(
                        spatialIndex.Query(geom.EnvelopeInternal)
                        .Where(x =>
                            !Equals(x.UserData, feature)
                            && geomBuffer.Intersects(x)
                            && GetPoints(x).Any(p => currentPoints.Contains(p)))
                        .Select(x =>
                            new Blad(KatalogBledow.BladKatalogowy(nrBledu),
                            feature,
                            null,
                            "powierzchnie: #" + feature.ToString() + "# oraz #" + x.UserData.ToString()
                            )));

                }
            }

            return bledy;

        }
        private List<Blad> ZbadajBrakujaceSegmenty<T>(FeatureCollection obiekty, Expression<Func<T, SytaVio.GML.Geometry.GeometryCollection>> selektorGeometrii, int nrBledu) where T : FeatureMember
        {
            return ZbadajBrakujaceSegmenty<T>(obiekty.Enumerate<T>(), selektorGeometrii, nrBledu);
        }
        private List<Blad> ZbadajBrakujaceSegmenty<T>(IEnumerable<T> obiekty, Expression<Func<T, SytaVio.GML.Geometry.GeometryCollection>> selektorGeometrii, int nrBledu) where T : FeatureMember
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(
                obiekty.SelectMany(x => ZbadajBrakujaceSegmenty<T>(selektorGeometrii.Compile().Invoke(x), nrBledu, GetAttributeName(selektorGeometrii), x))
            );


            return bledy;
        }

        private List<Blad> ZbadajBrakujaceSegmenty<T>(FeatureCollection obiekty, Expression<Func<T, GM_Object>> selektorGeometrii, int nrBledu) where T : FeatureMember
        {
            return ZbadajBrakujaceSegmenty<T>(obiekty.Enumerate<T>(), selektorGeometrii, nrBledu);
        }

        private List<Blad> ZbadajBrakujaceSegmenty<T>(IEnumerable<T> obiekty, Expression<Func<T, GM_Object>> selektorGeometrii, int nrBledu) where T : FeatureMember
        {
            List<Blad> bledy = new List<Blad>();

            // Compiled once and reused. Features whose selected value is not a GM_Primitive,
            // including null, are filtered out before checking.
            Func<T, GM_Object> selector = selektorGeometrii.Compile();
            bledy.AddRange(
                obiekty.Where(x => selector.Invoke(x) is GM_Primitive)
                    .SelectMany(x => ZbadajBrakujaceSegmenty<T>((GM_Primitive)selector.Invoke(x), nrBledu, GetAttributeName(selektorGeometrii), x))
            );


            return bledy;
        }
        private List<Blad> ZbadajBrakujaceSegmenty<T>(IEnumerable<T> obiekty, Expression<Func<T, GM_Primitive>> selektorGeometrii, int nrBledu) where T : FeatureMember
        {
            List<Blad> bledy = new List<Blad>();

            // Unlike the GM_Object overload there is no filter here; a null primitive reaches the
            // dispatcher, whose default case returns an empty list.
            Func<T, GM_Primitive> selector = selektorGeometrii.Compile();
            bledy.AddRange(
                obiekty.SelectMany(x => ZbadajBrakujaceSegmenty<T>(selector.Invoke(x), nrBledu, GetAttributeName(selektorGeometrii), x))
            );


            return bledy;
        }

        private List<Blad> ZbadajBrakujaceSegmenty<T>(SytaVio.GML.Geometry.GeometryCollection geometrie, int nrBledu, string blednyAtrybut, T obiekt)
            where T : FeatureMember
        {
            // A null collection gives an empty list. Members that are not GM_Primitive are
            // skipped, and errors from every primitive are concatenated.
            return geometrie?.Where(x => x is GM_Primitive).SelectMany(x => ZbadajBrakujaceSegmenty<T>((GM_Primitive)x, nrBledu, blednyAtrybut, obiekt)).ToList() ?? new List<Blad>();
        }
        private List<Blad> ZbadajBrakujaceSegmenty<T>(GM_Primitive geometria, int nrBledu, string blednyAtrybut, T obiekt) where T : FeatureMember
        {
            // Dispatches on the runtime type. Null or any other primitive falls to default and
            // yields no errors.
            switch (geometria)
            {
                case GM_Curve gm_curve:
                    return ZbadajBrakujaceSegmenty(gm_curve, nrBledu, blednyAtrybut, obiekt);
                case GM_Surface gm_surface:
                    return ZbadajBrakujaceSegmenty(gm_surface, nrBledu, blednyAtrybut, obiekt);
                case AbstractRing abstractRing:
                    return ZbadajBrakujaceSegmenty(abstractRing, nrBledu, blednyAtrybut, obiekt);
                default:
                    return new List<Blad>();
            }
        }
        private List<Blad> ZbadajBrakujaceSegmenty<T>(GM_Curve geometria, int nrBledu, string blednyAtrybut, T obiekt)
            where T : FeatureMember
        {
            List<Blad> bledy = new List<Blad>();

            // Each segment is reduced to its first and last coordinate. Curves with fewer than two
            // segments produce no errors.
            var tab = geometria.Segments.Select(x => (First: x.Coordinates.First(), Last: x.Coordinates.Last())).ToArray();

            if (tab.Length < 2)
                return bledy;

            // Segment i is reported when neither of its endpoints equals an endpoint of any later
            // segment. For example, with A (0,0)-(1,0), B (5,5)-(6,5) and C (1,0)-(2,0), A matches
            // C and B matches nothing, so only B is reported. The last segment is never checked
            // itself.
            for (int i = 0; i < tab.Length - 1; i++)
            {
                var item = tab[i];
                bool znaleziono = false;
                for (int j = i + 1; j < tab.Length; j++)
                {
                    var kandydat = tab[j];
                    if (item.First.Equals(kandydat.First) || item.First.Equals(kandydat.Last) ||
                        item.Last.Equals(kandydat.First) || item.Last.Equals(kandydat.Last))
                    {
                        znaleziono = true;
                        break;
                    }
                }

                if (!znaleziono)
                    bledy.Add(
                        new Blad(KatalogBledow.BladKatalogowy(nrBledu),
                            obiekt,
                            blednyAtrybut,
                            string.Format("segment: ({0};{1}),({2};{3})", item.First.X, item.First.Y, item.Last.X, item.Last.Y)
                            )
                        );
            }
            return bledy;
        }

        private List<Blad> ZbadajBrakujaceSegmenty<T>(GM_Surface geometria, int nrBledu, string blednyAtrybut, T obiekt)
            where T : FeatureMember
        {
            // The surface overload shown returns an empty list without examining the geometry.
            return new List<Blad>();
        }
        private List<Blad> ZbadajBrakujaceSegmenty<T>(AbstractRing geometria, int nrBledu, string blednyAtrybut, T obiekt)
            where T : FeatureMember
        {
            // The ring overload shown returns an empty list without examining the geometry.
            return new List<Blad>();
        }



        private List<Blad> ZbadajPrecyzjeZapisuWsporzednych<T>(FeatureCollection obiekty, Expression<Func<T, GM_Object>> selektorGeometrii, int nrBledu, int maksPrecyzja, int minPrecyzja = 0)
            where T : FeatureMember
        {
            // Enumerates members of type T and runs the sequence overload with the same precision
            // bounds.
            return ZbadajPrecyzjeZapisuWsporzednych<T>(obiekty.Enumerate<T>(), selektorGeometrii, nrBledu, maksPrecyzja, minPrecyzja);
        }
        private List<Blad> ZbadajPrecyzjeZapisuWsporzednych<T>(IEnumerable<T> obiekty, Expression<Func<T, GM_Object>> selektorGeometrii, int nrBledu, int maksPrecyzja, int minPrecyzja = 0)
            where T : FeatureMember
        {
            List<Blad> bledy = new List<Blad>();

            Func<T, GM_Object> selector = selektorGeometrii.Compile();
            foreach (T elem in obiekty)
            {
                var geom = selector.Invoke(elem);
                if (geom == null)
                    continue;

                // Each coordinate's value from Prec must lie within minPrecyzja..maksPrecyzja
                // inclusive. One coordinate outside the range reports the feature once, with the
                // coordinates' ToString as the value. Features with a null geometry are skipped.
                if (geom.Coordinates.Select(x => Prec(x)).Any(x => x > maksPrecyzja || x < minPrecyzja))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(nrBledu), elem, GetAttributeName(selektorGeometrii), geom.Coordinates.ToString());
                    bledy.Add(blad);
                }
            }
            return bledy;
        }

        private (DirectPosition start, DirectPosition end) FindLongestSegment(IEnumerable<DirectPosition> posList, bool isRing)
        {
            // Materializes the positions into an array so they can be indexed by position and
            // wrapped with modulo.
            return FindLongestSegment(posList.ToArray(), isRing);
        }
        /// <summary>
        /// Uses 2D Euclidean length. With isRing the loop also runs i = last, and the modulo closes
        /// the ring back to index 0. For (0,0),(3,0),(3,4), an open line gives (3,0)-(3,4) with
        /// length 4, while a ring adds (3,4)-(0,0) with length 5 and returns that segment. Ties
        /// keep the earlier segment because the comparison is strict.
        /// </summary>
        private (DirectPosition start, DirectPosition end) FindLongestSegment(DirectPosition[] posArray, bool isRing)
        {
            if (posArray.Length < 2)
                throw new ArgumentException("Zbyt malo elementow!", nameof(posArray));

            DirectPosition longestSegmStart = null;
            DirectPosition longestSegmEnd = null;
            double longestSegmLenght = double.MinValue;

            for (int i = 0; i < posArray.Length - (isRing ? 0 : 1); i++)
            {
                int j = (i + 1) % posArray.Length;
                var lenght = Math.Sqrt(Math.Pow(posArray[j].X - posArray[i].X, 2) + Math.Pow(posArray[j].Y - posArray[i].Y, 2));
                if (lenght > longestSegmLenght)
                {
                    longestSegmStart = posArray[i];
                    longestSegmEnd = posArray[j];
                    longestSegmLenght = lenght;
                }
            }
            return (longestSegmStart, longestSegmEnd);
        }

        /// <summary>
        /// Null values are skipped and both bounds are inclusive. With min 1 and max 10, the values
        /// 0 and 11 are reported while 1 and 10 pass. The expression is compiled for each feature.
        /// </summary>
        private List<Blad> ZbadajZakresWartosci<T>(IEnumerable<T> featureCollection, Expression<Func<T, int?>> selektorAtrybutu, int nrBledu, int min, int max) where T : FeatureMember
        {
            List<Blad> bledy = new List<Blad>();
            foreach (var feature in featureCollection)
            {
                int? wartosc = selektorAtrybutu.Compile().Invoke(feature);
                if (wartosc != null && (wartosc < min || wartosc > max))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, GetAttributeName(selektorAtrybutu), wartosc.ToString());
                    bledy.Add(blad);
                }
            }
            return bledy;
        }
        #endregion


        #region metody pomocnicze
        /// <summary>
        /// Returns only the last member or method name, so x =&gt; x.A.B gives "B". A unary
        /// wrapper, such as the conversion added when a property's type differs from K, is
        /// unwrapped once. Any other expression body throws ArgumentException.
        /// </summary>
        private static string GetAttributeName<T, K>(Expression<Func<T, K>> lambdaExpression)
        {
            if (lambdaExpression == null)
                throw new ArgumentNullException(nameof(lambdaExpression));

            if (lambdaExpression.Body == null)
                throw new ArgumentException("Invalid Lambda: Body is null", nameof(lambdaExpression));

            switch (lambdaExpression.Body)
            {
                case MemberExpression memberExpression:
                    return memberExpression.Member.Name;
                case MethodCallExpression methodCallExpression:
                    return methodCallExpression.Method.Name;
                case UnaryExpression unaryExpression:
                    {
                        switch(unaryExpression.Operand)
                        {
                            case MethodCallExpression methodCallExpression:
                                return methodCallExpression.Method.Name;
                            case MemberExpression memberExpression:
                                return memberExpression.Member.Name;
                            default:
                                throw new ArgumentException("Invalid Lambda", nameof(lambdaExpression));
                        }
                    }

            }
            throw new ArgumentException("Invalid Lambda", nameof(lambdaExpression));
        }
        private Blad KlonujBlad(Blad staryBlad, int nowyNumerbledu)
        {
            // Builds a new error from the catalog entry for the new number, copying the object,
            // attribute and value. The original error is not changed.
            return new Blad(KatalogBledow.BladKatalogowy(nowyNumerbledu), staryBlad.BlednyObiekt, staryBlad.BlednyAtrybut, staryBlad.BlednaWartosc);
        }

        /// <summary>
        /// Dopisuje bledy do managera oraz featureMember
        /// </summary>
        private void DopiszBledy(List<Blad> bledy)
        {
            // Every error goes to the manager's list, but only errors whose BlednyObiekt is a
            // FeatureMember are also added to that feature's own list.
            this.manager.Bledy.AddRange(bledy);
            foreach (var blad in bledy.Where(x => x.BlednyObiekt is FeatureMember))
            {
                ((FeatureMember)blad.BlednyObiekt).Bledy.Add(blad);
            }
        }
        private void DopiszBlad(List<Blad> bledy, FeatureMember featureMember, bool addErrors, Blad blad)
        {
            // The error is always added to the local list. It reaches the manager and the feature
            // only when addErrors is set, and the feature is skipped when it is null.
            bledy.Add(blad);

            if (addErrors)
            {
                this.manager.Bledy.Add(blad);
                if (featureMember != null)
                    featureMember.Bledy.Add(blad);
            }
        }
        /// <summary>
        /// Overwrites NrBledu on the same Blad objects in place, so any other list holding these
        /// errors sees the new number.
        /// </summary>
        private void ZmienNrBledu(List<Blad> bledy, int nrBledu)
        {
            foreach (Blad blad in bledy)
            {
                blad.NrBledu = nrBledu;
            }
        }
        #endregion
    }
}
