using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.IO;
using NetTopologySuite.Operation.Union;
using Npgsql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ModelJakosci
{
	public partial class MJ
	{
		#region Zbadaj nadmierna segmentacje
		/// <summary>
		/// Zbadaj nadmierna segmentację – sprawdzenie poprawności segmentacji polegające na wykrywaniu: (1) lokalnych zgięć linii bez względu na tolerancję lokalnego przegięcia dla warstwy opisującej obiekty liniowe, (2) występowania aproksymacji (na zakręcie) dla warstwy opisującej obiekty liniowe, (3) powtarzających się punktów z identyczną wartością współrzędnych na wspólnej granicy dwóch sąsiadujących obiektów punktowych w warstwie opisującej obiekty powierzchniowe
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		/// <param name="comparer">porównywane obiekty</param>
		private List<Blad> ZbadajNadmiernaSegmentacjeObiektow<T>(Func<T, T, bool> comparer,
			STRtree<Geometry> index, int nrBledu) where T : FeatureMember, IGeom
		{
			if (comparer == null)
			{
				throw new ArgumentNullException("comparer");
			}

			if (index == null)
			{
				throw new ArgumentNullException("index");
			}

			List<Blad> retVal = new List<Blad>();

			FeatureCollection fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			// Only features that have an entry in the spatial cache are visited, so the lookup on
			// the next line cannot miss.
			foreach (T feature in fc.Where(x => geomIndex.ContainsKey(x.Id)).Values.Cast<T>())
			{
				Geometry geometry = geomIndex[feature.Id];

				if (geometry is NetTopologySuite.Geometries.LineString curve)
				{
					// For a line, only its two end points are tested, because a neighbour meeting
					// it there is what makes two segments continuable into one.
					foreach (var endPoint in GetEndpoints(curve, null))
					{
						var intersectingFeature = index.Query(endPoint.EnvelopeInternal).Where(x => x.UserData is T && ((T)x.UserData).Id != feature.Id);

						// A curve end is judged only when exactly one other feature of type T touches
						// its envelope; zero or several candidates are skipped, so junctions of
						// three or more lines never produce an error.
						if (intersectingFeature.Count() != 1)
						{
							continue;
						}

						Geometry intersectingGeom = intersectingFeature.First();
						T intersectingFeatureItem = (T)intersectingGeom.UserData;
						// The envelope query is coarse, so the exact intersection with the end
						// point is still checked before the comparer decides whether the two
						// features should have been one object.
						if (intersectingFeature.First().Intersects(endPoint) && comparer(feature, intersectingFeatureItem))
						{
							retVal.Add(new BladTopologii(KatalogBledow.BladKatalogowy(nrBledu), feature, curve.Intersection(intersectingGeom)));
						}
					}
				}
				else if (geometry is NetTopologySuite.Geometries.Polygon surface)
				{
					// For a surface, every neighbour of type T whose envelope overlaps is a
					// candidate; the feature itself never counts because Touches is false for a
					// geometry and itself.
					foreach (var intersectingFeature in index.Query(surface.EnvelopeInternal).Where(x => x.UserData is T))
					{
						// The comparer gets the neighbour first and the feature second, the
						// reverse of the curve branch above, which matters if the comparer is not
						// symmetric.
						if (intersectingFeature.Touches(surface) && comparer((T)intersectingFeature.UserData, feature))
						{
							retVal.Add(new BladTopologii(KatalogBledow.BladKatalogowy(nrBledu), feature, surface.Intersection(intersectingFeature)));
						}
					}
				}
			}

			return retVal;
		}
		#endregion Zbadaj nadmierna segmentacje

		#region Zbadaj brak segmentacji
		/// <summary>
		/// Zbadaj brak segmentacji – sprawdzenie poprawności segmentacji polegające na wykrywaniu niepełnej segmentacji obiektów liniowych stykających się ze sobą w obszarze tolerancji.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		/// <param name="comparer">porównywane obiekty</param>
		private List<Blad> ZbadajBrakSegmentacjeObiektow<T>(Func<T, T, bool> comparer,
			STRtree<Geometry> index, int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			FeatureCollection fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Where(x => geomIndex.ContainsKey(x.Id)).Values.Cast<T>())
			{
				Geometry geometry = geomIndex[feature.Id];
				if (geometry != null)
				{
					// Skip(1) and the Take below drop the first and last vertex, so only interior
					// vertices are tested; a geometry with two or fewer points yields nothing.
					var endPoints = GetPoints(geometry, null).Skip(1);

					foreach (var endPoint in endPoints.Take(endPoints.Count() - 1))
					{
						var intersectingFeature = index.Query(endPoint.EnvelopeInternal).Where(x => x.UserData is T && ((T)x.UserData).Id != feature.Id);

						// As in the segmentation check, only a vertex touched by exactly one other
						// indexed feature of type T is reported, and that feature is the one
						// checked against the comparer.
						if (intersectingFeature.Count() != 1)
						{
							continue;
						}

						var intersectingFeatureItem = (T)intersectingFeature.First().UserData;
						if (intersectingFeature.First().Intersects(endPoint) && comparer(feature, intersectingFeatureItem))
						{
							retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "", intersectingFeatureItem.Id));
						}
					}
				}
			}

			return retVal;
		}
		#endregion Zbadaj brak segmentacji

		#region Zbadaj przyleganie obiektów
		/// <summary>
		/// Zbadaj przyleganie obiektów – sprawdzenie poprawności wspólnych granic obiektów sąsiadujących ze sobą w ramach jednej warstwy (tabeli) oraz pomiędzy różnymi warstwami (tabelami), szukając takich sytuacji, w których obiekty (bez względu na tolerancję lokalnego przegięcia dla warstwy opisującej obiekty liniowe), nie stykają się ze sobą w ramach wspólnych granic, w stopniu pozwalającym zachować integralność topologiczną między takimi obiektami.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam> 
		/// <typeparam name="K">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajPrzyleganieObiektow<T, K>(STRtree<Geometry> index, int nrBledu) where T : FeatureMember, IGeom where K : FeatureMember, IGeom
		{
			if (index == null)
			{
				throw new ArgumentNullException("index");
			}
			List<Blad> retVal = new List<Blad>();

			FeatureCollection fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Where(x => geomIndex.ContainsKey(x.Id)).Values)
			{
				Geometry geometry = geomIndex[feature.Id];
				// The boundary points are read before the null check, so GetPoints is called with
				// a null geometry when the cache holds one.
				var boundaryPoints = GetPoints(geometry, null);

				if (geometry != null)
				{
					// When K equals T, the feature itself is returned by the query and is compared
					// with itself.
					foreach (Geometry neighbour in index.Query(geometry.EnvelopeInternal).Where(x => x.UserData is K))
					{
						// Both geometries are widened by the topology tolerance and intersected,
						// giving the strip where their shared border is expected; only vertices
						// inside that strip are compared.
						var commonBuffer = neighbour
										.Buffer(mjParams.TolerancjaTopologii)
											.Intersection(geometry.Buffer(mjParams.TolerancjaTopologii));
						var neighbourBoundaryPoints = GetPoints(neighbour, null).Where(x => commonBuffer.Contains(x));
						var featureBoundaryPoints = boundaryPoints.Where(x => commonBuffer.Contains(x));
						// The border is accepted only when every vertex of each side in the strip
						// has an exact twin on the other side, so a vertex shifted by any amount
						// inside the tolerance is reported.
						bool isOnPoint = featureBoundaryPoints.All(x => neighbourBoundaryPoints.Any(t => t.EqualsTopologically(x)));
						bool onNeighbour = neighbourBoundaryPoints.All(x => featureBoundaryPoints.Any(t => t.EqualsTopologically(x)));

						if(!(isOnPoint && onNeighbour))
						{
							retVal.Add(new BladTopologii(KatalogBledow.BladKatalogowy(nrBledu), feature, featureBoundaryPoints));
						}
					}
				}
			}

			return retVal;
		}
		#endregion Zbadaj przyleganie obiektów

		#region Zbadaj minimalna odleglosc
		/// <summary>
		/// Zbadaj  minimalną odległość – sprawdzenie rozsądnej wartości współrzędnej Easting i współrzędnej Northing w stopniu pozwalającym zachować relacje topologiczne w samej warstwie (tabeli), poprzez porównanie odległości między parami tych samych punktów dla dwóch wyników pomiaru.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajMinimalneOdleglosc<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			FeatureCollection fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Where(x => geomIndex.ContainsKey(x.Id)).Values)
			{
				var geometry = geomIndex[feature.Id];
				if (geometry != null)
				{
					var points = FindSmallDistances(GetPoints(geometry, null));
					// Any pair of points closer than the limit used by FindSmallDistances produces
					// one error per feature listing all offending points.
					if (points.Count() > 0)
					{
						retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria", string.Join(" ", points.Select(x => $"{x.X} {x.Y}"))));
					}
				}
			}

			return retVal;
		}
		#endregion Zbadaj minimalna odleglosc

		#region Zbadaj czy wspolrzedne w UKL2000
		/// <summary>
		/// Zbadaj czy współrzędne w układzie 2000 – sprawdzenie poprawności w zakresie przyjętego układu odniesienia, poprzez porównywanie wartości współrzędnych z wartościami określonymi przez krajowe normy.
		/// </summary>
		private List<Blad> ZbadajCzyWUkladzie2000<T>(int nrBledu) where T : FeatureMember
		{
			List<Blad> retVal = new List<Blad>();

			foreach (IGeom feature in GetCache<T>().Where(x => x is IGeom).Values)
			{
				// Features with no geometry or an empty geometry list are not tested for the
				// coordinate system.
				if (feature.Geom != null && feature.Geom.Count > 0)
				{
					if (!WspWUkl2000(feature))
					{
						retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria", String.Join(" ", feature.Geom.Select(x => x.ToWKT()))));
					}
				}
			}

			return retVal;
		}
		#endregion

		#region Zbadaj czy wspolrzedne w odpowiednim ukladzie 2000
		/// <summary>
		/// Zbadaj, czy współrzędne w odpowiednim układzie 2000 – sprawdzenie przynależności w zakresie katalogu kodów TERYT. Testowaniu podlegają wyłącznie szczegółowe warstwy powiatowo-gminne.
		/// </summary>
		private List<Blad> ZbadajCzyWOdpowiedniejStrefieUkladu2000<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			// Unlike the check above, every feature is passed on, including those whose geometry
			// is null or empty.
			foreach (IGeom feature in GetCache<T>().Values)
			{
				if (!WspWeWlasStrefieUkl2000(feature))
				{
					retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria", String.Join(" ", feature.Geom.Select(x => x.ToWKT()))));
				}
			}

			return retVal;
		}
		#endregion Zbadaj czy wspolrzedne w odpowiednim ukladzie 2000

		#region Zbadaj precyzje zapisu wpolrzednych
		/// <summary>
		/// Zbadaj precyzję zapisu współrzędnych – sprawdzenie poprawności precyzji współrzędnych, poprzez porównywanie ich dokładności z wymaganiami określonymi przez normy krajowe.
		/// </summary>
		private List<Blad> ZbadajPrecyzjeZapisuWspolrzednych<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			var retVal = new List<Blad>();
			foreach (IGeom feature in GetCache<T>().Values)
			{
				foreach (GM_Object obj in feature.Geom)
				{
					foreach (DirectPosition pos in obj.Coordinates)
					{
						// A coordinate with more than two decimal places is reported; the break
						// stops at the first such position, so each geometry object yields at most
						// one error.
						if (Prec(pos) > 2)
						{
							retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria", obj.ToWKT()));
							break;
						}
					}
				}
			}
			return retVal;
		}
		#endregion Zbadaj precyzje zapisu wpolrzednych

		#region Zbadaj relacje topologiczno atrybutowa
		/// <summary>
		/// Zbadaj relację topologiczno-atrybutową – sprawdzenie poprawności związku pomiędzy atrybutami i geometrią obiektów. Przykład: każda granica działki sygnalizowana jest faktem zaistnienia odpowiadającego jej konturu.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		/// <param name="relacjaAtrybutowa">selektor atrybutów</param>
		/// <param name="relacjaTopologiczna">relacja topologiczna między elementami</param>
		private List<Blad> ZbadajRelacjeTopologicznoAtrybutowa<T, K>(System.Linq.Expressions.Expression<Func<T,IEnumerable<K>>> relacjaAtrybutowa,
			Func<Geometry, Geometry, bool> relacjaTopologiczna, int nrBledu) where T : FeatureMember, IGeom where K : FeatureMember, IGeom
		{
			string attrName = GetAttributeName(relacjaAtrybutowa);
			Func<T, IEnumerable<K>> expr = relacjaAtrybutowa.Compile();
			List<Blad> retVal = new List<Blad>();

			FeatureCollection fc = GetCache<T>();
			var geomIndexT = GetSpatialCache<T>();
			var geomIndexK = GetSpatialCache<K>();

			foreach (T f in fc.Values)
			{
				var relActrs = expr.Invoke(f);
				// The indexer on the spatial caches is used without ContainsKey here, so every
				// feature of T and every related K must have a cache entry.
				var geomT = geomIndexT[f.Id];

				foreach (K r in relActrs)
				{
					var geomK = geomIndexK[r.Id];

					// A pair is tested only when both geometries exist; a missing geometry on
					// either side is silently skipped rather than reported.
					if (geomT != null && geomK != null)
					{
						if (!relacjaTopologiczna(geomT, geomK))
						{
							retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), f, attrName, f.Id));
						}
					}
				}
			}

			return retVal;
		}
		#endregion

		#region Zbadaj pelne pokrycie
		/// <summary>
		/// Zbadaj pełne pokrycie – sprawdzenie poprawności topologicznej powierzchni oraz pełnego pokrycia obszaru przez poszczególne obiekty, poprzez porównywanie wartości atrybutu ‘powierzchnia’ obiektu składowego warstwy z sumaryczną wartością powierzchni obiektów wchodzących w jego skład.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		/// <typeparam name="K">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajPelnePokrycie<T, K>(STRtree<Geometry> index, int numerBledu) where T : FeatureMember, IGeom where K : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			FeatureCollection fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Values)
			{
				var featureGeometry = geomIndex[feature.Id];
				if (featureGeometry != null)
				{
					// Parts are features of type K lying wholly inside the parent; a part that
					// only partly overlaps it is ignored and leaves a hole in the union.
					var geomList = index.Query(featureGeometry.EnvelopeInternal)
						.Where(x => x.UserData is K && featureGeometry.Contains(x));

					if (geomList.Count() > 0)
					{
						Geometry summary = geomList.First();

						// Parts are merged one by one; the result must equal the parent exactly,
						// so any gap, overlap trimmed away or extra vertex misalignment is an
						// error.
						foreach (var item in geomList.Skip(1))
						{
							summary = summary.Union(item);
						}

						if (!summary.EqualsTopologically(featureGeometry))
						{
							retVal.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), feature, "Geometria", feature.Id));
						}
					}
					else
					{
						retVal.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), feature, "Geometria", feature.Id));
					}
				}
			}

			return retVal;
		}

		private List<Blad> ZbadajPelnePokrycie<T, K>(Func<T, IEnumerable<K>> selector, int numerBledu) where T : FeatureMember, IGeom where K : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();
			FeatureCollection fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();
			var geomIndexK = GetSpatialCache<K>();

			foreach (T f in fc.Values)
			{
				var geom = geomIndex[f.Id];
				if (geom != null)
				{
					// Parts come from the selector here instead of from the spatial index; related
					// features without geometry are dropped before the union.
					IEnumerable<Geometry> neighbours = selector(f).Select(x => geomIndexK[x.Id]).Where(x => x != null);

					if (neighbours.Count() > 0)
					{
						Geometry summary = neighbours.First();
						foreach (var item in neighbours.Skip(1))
						{
							summary = summary.Union(item);
						}

						if (!summary.EqualsTopologically(geom))
						{
							retVal.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), f, "Geometria", f.Id));
						}
					}
					else
					{
						retVal.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), f, "Geometria", f.Id));
					}
				}
			}

			return retVal;
		}
		#endregion

		#region Zbadaj duplikaty geometryczne
		/// <summary>
		/// Zbadaj duplikaty geometryczne – sprawdzenie unikalności poszczególnych geometrii, poprzez identyfikację zduplikowanych geometrii.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajDuplikatyGeometryczne<T>(STRtree<Geometry> index, int numerBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			var fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Values)
			{
				var geom = geomIndex[feature.Id];
				// A duplicate needs a different Id of the same type T with a topologically equal
				// geometry, so each member of a duplicated pair is reported once.
				if (geom != null && index.Query(geom.EnvelopeInternal).Any(
					x => x.UserData is T && ((T)x.UserData).Id != feature.Id && 
					x.EqualsTopologically(geom)))
				{
					retVal.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), feature, "Geometria", geom.AsText()));
				}
			}

			return retVal;
		}
		#endregion Zbadaj duplikaty geometryczne

		#region Zbadaj nakladanie sie linii
		/// <summary>
		/// Regułka jakości 02.01 – Zbadaj  nakładanie się linii – sprawdzenie poprawności geometrii konturu obiektu w warstwie, poprzez wykrywanie nakładania się wierzchołków geometrii krawędzi konturu obiektu warstwy.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajNakladanieSieLinii<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();
			
			FeatureCollection fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Values)
			{
				var geom = geomIndex[feature.Id];
				if (geom != null)
				{
					// Overlaps are looked for in the flat coordinate list of the whole geometry,
					// so in a multi-part geometry vertices from different parts are checked
					// against one another.
					var overlaps = SelfOverlaps(geom.Coordinates);
					if (overlaps.Count > 0)
					{
						retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria", string.Join(";", overlaps.Select(x => x.ToString()))));
					}
				}
			}

			return retVal;
		}
		#endregion Zbadaj nakladanie sie linii

		#region Zbadaj samoprzeciecia
		/// <summary>
		/// Regułka jakości 02.02 -  Zbadaj samoprzecięcia – sprawdzenie poprawności geometrii konturu obiektu w warstwie, poprzez wykrywanie przecinania się krawędzi konturu obiektu warstwy.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajSamoprzeciecia<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			foreach (T feature in GetCache<T>().Values)
			{
				var overlaps = new List<Coordinate>();
				// This check works on the GML objects rather than the spatial cache, and only
				// curves and surfaces are examined; points and other types add nothing.
				foreach (GM_Object obj in feature.Geom)
				{
					if (obj is GM_Curve curve)
					{
						overlaps.AddRange(SelfOverlaps(curve.Segments));
					}
					else if (obj is GM_Surface srfc)
					{
						overlaps.AddRange(SelfOverlaps(srfc));
					}
				}

				if (overlaps.Count() > 0)
				{
					retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria",
						string.Join(";", overlaps.Select(x => $"{x.X} {x.Y}"))));
				}
			}

			return retVal;
		}
		#endregion

		#region Zbadaj duplikaty werteksow
		/// <summary>
		/// Regułka jakości 02.03 - Zbadaj duplikaty wierzchołków – sprawdzenie poprawności geometrii konturu obiektu w warstwie, poprzez wykrywanie w geometrii konturu obiektu warstwy wierzchołków o takich samych współrzędnych i identyfikatorze.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajDuplikatyWerteksow<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			foreach (T feature in GetCache<T>().Values)
			{
				DirectPositionList duplicates = new DirectPositionList();
				foreach (GM_Object obj in feature.Geom)
				{
					// Duplicates are collected per geometry object, so a coordinate repeated in
					// two separate objects of one feature is not counted.
					duplicates.AddRange(FindVerticeDupliactes(obj.Coordinates));
				}

				if (duplicates.Count() > 0)
				{
					retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria",
						string.Join(";", $"{duplicates}")));
				}
			}

			return retVal;
		}
		
		#endregion Zbadaj duplikaty werteksow

		#region Minimalne kąty
		/// <summary>
		/// Regułka jakości 02.04 - Zbadaj minimalne kąty – sprawdzenie poprawności geometrii konturu obiektu w warstwie, poprzez wykrywanie wierzchołków konturu obiektu takich, że kąt wewnętrzny we wierzchołku jest mniejszy od ustalonej progowej wartości minimalnej.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajMinimalneKaty<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			var fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Values)
			{
				var geom = geomIndex[feature.Id];
				if (geom != null)
				{
					// Each vertex with an angle below the threshold becomes its own error, so one
					// feature can give several.
					foreach (Coordinate problematicPoint in FindSmallAngles(geom.Coordinates))
					{
						retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria", problematicPoint.ToString()));
					}
				}
			}

			return retVal;
		}
		#endregion Minimalne katy

		#region Zbadaj minimalna powierzchnie
		/// <summary>
		/// Regułka jakości 02.05 - Zbadaj minimalne powierzchnie – sprawdzenie poprawności geometrii konturu obiektu w warstwie, poprzez obliczanie wartości pola powierzchni konturu obiektu warstwy. Test celowy dla konturów o łącznym polu powierzchni mniejszym od ustalonej wartości progowej wyrażonej w m2.
		/// </summary>
		/// <typeparam name="T">dowolny obiektów (Point, Line, Polygon)</typeparam>
		private List<Blad> ZbadajMinimalnaPowierzchnie<T>(int nrBledu) where T : FeatureMember, IGeom
		{
			List<Blad> retVal = new List<Blad>();

			var fc = GetCache<T>();
			var geomIndex = GetSpatialCache<T>();

			foreach (T feature in fc.Values)
			{
				var geom = geomIndex[feature.Id];
				if (geom != null)
				{
					double area = geom.Area;
					// A zero area is skipped, which excludes points and lines whose area is always
					// zero; only a surface with a positive area below the threshold is reported.
					if (area != 0.0 && area < mjParams.MinimalnaPowierzchnia)
					{
						retVal.Add(new Blad(KatalogBledow.BladKatalogowy(nrBledu), feature, "Geometria", area.ToString()));
					}
				}
			}

			return retVal;
		}
		#endregion Zbadaj minimalna powierzchnie
	}

}
