/*
 * Runs a set of numbered checks, MJGESUT_145 to MJGESUT_168, over every GES_ObudowaPrzewodu in
 * gES_ObudowyPrzewodu and returns the Blad records each one finds, each taken from KatalogBledow
 * under the check number plus 3000. Geometry checks read the object's own Geometria, the NTS
 * geometry kept in ntsGES_ObudowyPrzewodu and the shared spatialIndexGESUT searched with
 * mjParams.TolerancjaTopologii. Attribute checks read Srednica, WymiarPionowy, WymiarPoziomy and
 * their _nilReason fields. Loop-based checks pass addErrors to DopiszBlad for each error and raise
 * MJNoticeForProcedure as objects are processed. Helper-based checks collect a whole list first
 * and then call DopiszBledy once, only when addErrors is true.
 */
using ExControls;
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Geometries;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Index.Strtree;
using System.Linq.Expressions;
using NetTopologySuite.LinearReferencing;
using NetTopologySuite.Operation.Linemerge;

namespace ModelJakosci
{
  public partial class MJ
    {
        /// <summary>
        /// Raises one Blad per casing when FindSmallDistancesSMID reports anything for its
        /// coordinate list. Casings without Geometria are skipped but still counted for progress.
        /// </summary>
        public List<Blad> MJGESUT_145(bool addErrors = true)
        {
            // iProcessed is the total and iCount a 1-based running number, so three casings
            // produce notices 1/3, 2/3 and 3/3.
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                if (o.Geometria != null)
                {
                    var t = FindSmallDistancesSMID(o.Geometria.Coordinates);
                    if (t.Count > 0)
                    {
                        DopiszBlad(result, o, addErrors, new Blad(KatalogBledow.BladKatalogowy(3145), o, "Geometria", t.ToString()));
                    }
                }
                // Raised for every casing, checked or not; the null-conditional call makes the
                // loop work with no subscriber.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }
            return result;
        }

        public List<Blad> MJGESUT_146(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                if (o.Geometria != null)
                {
                    // CheckContinuity is given the casing's segments and false. Each point it
                    // returns becomes a separate Blad whose detail is "X Y", so one casing can get
                    // several errors.
                    var t = CheckContinuity(o.Geometria.Segments, false);
                    foreach (var dp in t)
                    {
                        DopiszBlad(result, o, addErrors, new Blad(KatalogBledow.BladKatalogowy(3146), o, "Geometria", $"{dp.X} {dp.Y}"));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }
            return result;
        }

        public List<Blad> MJGESUT_147(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu obudowa in gES_ObudowyPrzewodu.Values)
            {
				if (obudowa.Geometria != null)
				{
					// Uses the NTS form of the same casing, found by Id, because endpoints and
					// intersections are computed on NTS geometries rather than on Geometria.
					var geometry = ntsGES_ObudowyPrzewodu[obudowa.Id];
					if (geometry != null)
					{
						List<Geometry> roznymiWezlami = new List<Geometry>();
						// Only the first and last of these endpoints are compared below.
						var punkty = GetEndpoints(geometry);
						foreach (var p in punkty)
						{
							// Candidates come from the shared GESUT spatial index, queried with an
							// envelope grown by the topology tolerance around each endpoint; a
							// neighbour near both ends is kept only once.
							foreach (var g in spatialIndexGESUT.Query(GetEnvelope(p, mjParams.TolerancjaTopologii)))
							{
								if (!roznymiWezlami.Any(x => ReferenceEquals(x, g))) roznymiWezlami.Add(g);
							}
						}

						// Keeps only other GES_ObudowaPrzewodu objects; other GESUT object types
						// in the index and the casing itself are ignored.
						foreach (var g in roznymiWezlami.Where(x => x.UserData is GES_ObudowaPrzewodu && ((GES_ObudowaPrzewodu)x.UserData).Id != obudowa.Id))
						{
							var punkty2 = GetEndpoints(g);

							// Intersects is exact here, unlike the tolerance-grown search
							// envelope. A neighbour whose first point coincides with this casing's
							// last point passes, while one that merely lies within the tolerance
							// of an end without sharing an endpoint fails all four tests.
							if (!punkty.First().Intersects(punkty2.First())
								&& !punkty.First().Intersects(punkty2.Last())
								&& !punkty.Last().Intersects(punkty2.First())
								&& !punkty.Last().Intersects(punkty2.Last()))
							{
								// One error per such neighbour, with empty detail, so a casing
								// with two nearby but unconnected neighbours gets two errors.
								DopiszBlad(result, obudowa, addErrors, new Blad(KatalogBledow.BladKatalogowy(3147), obudowa, "Geometria", ""));
							}
						}
						// Sits inside both null checks, so notices are raised only for casings
						// that have Geometria and an NTS geometry, while iProcessed still holds
						// the full count.
						MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obudowa.Id, iCount++, iProcessed));
					}
				}
			}
            return result;
        }

        public List<Blad> MJGESUT_148(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            return result;
        }

        public List<Blad> MJGESUT_149(bool addErrors = true)
        {
            // The helper gets the collection, a selector for the geometry and code 3149. Its list
            // is returned whatever addErrors is, and is passed to DopiszBledy only when addErrors
            // is true.
            var blad = ZbadajBrakujaceSegmenty<GES_ObudowaPrzewodu>(gES_ObudowyPrzewodu,x=>x.Geometria,3149);
            if (addErrors)
            {
                DopiszBledy(blad);
            }
            return blad;
        }

        public List<Blad> MJGESUT_150(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                // Casings for which WspWUkl2000 returns false are reported whether or not they
                // have geometry.
                if (!WspWUkl2000(o))
                {
                    // The detail is the geometry's WKT, or an empty string when Geometria is null.
                    DopiszBlad(result, o, addErrors, new Blad(KatalogBledow.BladKatalogowy(3150), o, "Geometria", o?.Geometria?.ToWKT() ?? ""));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

        public List<Blad> MJGESUT_151(bool addErrors = true)
        {
	        var result = new List<Blad>();
			// The errors returned by the precision helper are added to the result, and to the
			// shared list only when addErrors is set.
			result.AddRange(ZbadajPrecyzjeZapisuWsporzednych<GES_ObudowaPrzewodu>(gES_ObudowyPrzewodu, x => x.Geometria,3151,2));
			if (addErrors)
			{
				DopiszBledy(result);
			}
	        return result;
        }

        public List<Blad> MJGESUT_152(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                if (o.Geometria != null)
                {
                    // Same continuity test as MJGESUT_146, reported under code 3152, again one
                    // Blad per returned point.
                    var t = CheckContinuity(o.Geometria.Segments, false);

                    foreach (var dp in t)
                    {
                        DopiszBlad(result, o, addErrors, new Blad(KatalogBledow.BladKatalogowy(3152), o, "Geometria", $"{dp.X} {dp.Y}"));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }
            return result;
        }


        public List<Blad> MJGESUT_153(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            return result;
        }

        public List<Blad> MJGESUT_154(bool addErrors = true)
        {
            // Delegates entirely to KontrolaManualna with code 3154, so addErrors handling is left
            // to that method.
            return KontrolaManualna(addErrors,3154);
        }

        public List<Blad> MJGESUT_155(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();
            // The selector yields null for casings with no entry in ntsGES_ObudowyPrzewodu, and
            // ContainsKey guards the lookup. The index and topology tolerance are the same ones
            // used in MJGESUT_147.
            result.AddRange(ZbadajPrzylegajaceObiekty<GES_ObudowaPrzewodu>(gES_ObudowyPrzewodu, x => ntsGES_ObudowyPrzewodu.ContainsKey(x.Id) ? ntsGES_ObudowyPrzewodu[x.Id] : null, spatialIndexGESUT, mjParams.TolerancjaTopologii, 3155));
            if (addErrors)
            {
                DopiszBledy(result);
            }

            return result;
        }

        public List<Blad> MJGESUT_156(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();
            return result;
        }

        public List<Blad> MJGESUT_157(bool addErrors = true)
        {

            List<Blad> result = new List<Blad>();

            return result;
        }

        public List<Blad> MJGESUT_158(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                // Valid values lie in the closed range 10 to 4000: 10 and 4000 pass, 9.5 and 4001
                // fail. A null Srednica is not checked here.
                if (o.Srednica != null && (o.Srednica < 10 || o.Srednica > 4000))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3158), o, "Srednica", o.Srednica.ToString());
                    DopiszBlad(result, o, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

        public List<Blad> MJGESUT_159(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                // Flags a casing only when all three dimensions and all three nil reasons are
                // null. A nil reason on any one of them is enough to avoid the error, which is
                // filed under the Srednica attribute.
                if (o.WymiarPionowy == null && o.WymiarPoziomy == null && o.Srednica == null
                    && o.WymiarPionowy_nilReason == null && o.WymiarPoziomy_nilReason == null && o.Srednica_nilReason == null
                   )
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3159), o, "Srednica", "null");
                    DopiszBlad(result, o, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

        public List<Blad> MJGESUT_160(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();
            return result;
        }

        public List<Blad> MJGESUT_161(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            return result;
        }


        public List<Blad> MJGESUT_162(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                // Requires Srednica and WymiarPionowy each to be null with no nil reason. The last
                // clause then holds unless WymiarPoziomy is null with a nil reason: WymiarPoziomy
                // = 300 triggers the error, all six fields null also triggers it, and a null
                // WymiarPoziomy with a nil reason does not.
                if (o.Srednica == null && o.Srednica_nilReason==null 
                    && o.WymiarPionowy == null && o.WymiarPionowy_nilReason==null
                    && (o.WymiarPoziomy != null || o.WymiarPoziomy_nilReason==null)
                    )
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3162), o, "WymiarPionowy", "null");
                    DopiszBlad(result, o, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

        public List<Blad> MJGESUT_163(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                // Same closed 10 to 4000 range as the diameter check, applied to WymiarPionowy;
                // null is skipped.
                if (o.WymiarPionowy != null && (o.WymiarPionowy < 10 || o.WymiarPionowy > 4000))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3163), o, "WymiarPionowy", o.WymiarPionowy.ToString());
                    DopiszBlad(result, o, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

        public List<Blad> MJGESUT_164(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();
            return result;
        }

        public List<Blad> MJGESUT_165(bool addErrors = true)
        {

            List<Blad> result = new List<Blad>();

            return result;
        }

        public List<Blad> MJGESUT_166(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                // Mirror of MJGESUT_162 with the roles of WymiarPionowy and WymiarPoziomy swapped.
                // It reports when Srednica and WymiarPoziomy are missing without nil reasons,
                // unless WymiarPionowy is null with a nil reason.
                if (o.Srednica == null && o.Srednica_nilReason==null
                    && o.WymiarPoziomy == null && o.WymiarPoziomy_nilReason==null
                    && (o.WymiarPionowy != null || o.WymiarPionowy_nilReason==null)
                    )
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3166), o, "WymiarPoziomy", "null");
                    DopiszBlad(result, o, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

        public List<Blad> MJGESUT_167(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                // Same closed 10 to 4000 range applied to WymiarPoziomy; null is skipped.
                if (o.WymiarPoziomy != null && (o.WymiarPoziomy < 10 || o.WymiarPoziomy > 4000))
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3167), o, "WymiarPoziomy", o.WymiarPoziomy.ToString());
                    DopiszBlad(result, o, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

        public List<Blad> MJGESUT_168(bool addErrors = true)
        {
            var iProcessed = gES_ObudowyPrzewodu.Count;
            var iCount = 1;

            List<Blad> result = new List<Blad>();

            foreach (GES_ObudowaPrzewodu o in gES_ObudowyPrzewodu.Values)
            {
                if (o.Geometria != null)
                {
                    var t = CheckContinuity(o.Geometria.Segments, false);
                    if (t.Count > 0)
                    {
                        // Unlike MJGESUT_146 and MJGESUT_152, all points from CheckContinuity go
                        // into a single Blad per casing, joined as "X1 Y1; X2 Y2".
                        Blad blad = new Blad(KatalogBledow.BladKatalogowy(3168), o, "Geometria", string.Join("; ", t.Select(x => $"{x.X} {x.Y}")));
                        DopiszBlad(result, o, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, iCount++, iProcessed));
            }

            return result;
        }

    }
}
