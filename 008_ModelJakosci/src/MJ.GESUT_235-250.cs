/*
 * Quality checks on the pole-and-mast collection gES_SlupyIMaszty, where each MJGESUT_2xx method
 * produces the errors for one catalogue code from 3235 to 3250. Most methods walk every object,
 * test its geometry or attributes, and pass each hit to DopiszBlad together with the addErrors
 * flag, collecting it in the returned list. They also report progress through
 * MJNoticeForProcedure. The geometric tests are done by shared helpers such as SelfIntersection,
 * FindSegmentDuplicates and FindSmallAngles. The checks against cables (245, 246) also use the NTS
 * geometry map ntsGES_SlupyIMaszty, the spatial index spatialIndexGESUT and the topology tolerance
 * in mjParams.
 */
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.Operation.Overlay;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region MJGESUT_235 - GES_SlupIMaszt

        /// <summary>
        /// Reports self-intersections for curve geometry (passing its segments with the flag false)
        /// and for surface geometry; other geometry kinds keep the empty list and are never
        /// reported. The detail text lists each intersection as "X Y", joined by ";", so hits at
        /// (1,2) and (3,4) give "1 2;3 4".
        /// </summary>
        public List<Blad> MJGESUT_235(bool addErrors = true)
        {
            // Total and 1-based position for the progress notice; the first object is reported as
            // 1 of count.
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null)
                {
                    List<Coordinate> selfIntersection = new List<Coordinate>();
                    if (slupIMaszt.Geometria is GM_Curve)
                        selfIntersection = SelfIntersection(((GM_Curve)slupIMaszt.Geometria).Segments, false);

                    else if (slupIMaszt.Geometria is GM_Surface)
                        selfIntersection = SelfIntersection(((GM_Surface)slupIMaszt.Geometria));

                    if (selfIntersection.Count > 0)
                    {
                        DopiszBlad(bledy, slupIMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3235), slupIMaszt, "Geometria", string.Join(";", selfIntersection.Select(x => string.Format("{0} {1}", x.X, x.Y)))));
                    }
                }

                // Raised for every object, including those with no geometry, so position i reaches
                // count at the end; the null-conditional call means no subscriber is required.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Looks for repeated segments in the flat coordinate list of any geometry kind, so points,
        /// curves and surfaces all go through FindSegmentDuplicates.
        /// </summary>
        public List<Blad> MJGESUT_236(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null)
                {
                    var errors = FindSegmentDuplicates(slupIMaszt.Geometria.Coordinates);

                    if (errors.Count > 0)
                    {
                        // The helper's result is written into the detail text through its own
                        // ToString.
                        DopiszBlad(bledy, slupIMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3236), slupIMaszt, "Geometria", errors.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Self-overlap is tested only for curves; surfaces and points always produce an empty list
        /// and are never reported.
        /// </summary>
        public List<Blad> MJGESUT_237(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            var count = gES_SlupyIMaszty.Count;
            var i = 1;

            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null)
                {
                    List<Coordinate> selfOverlaps = new List<Coordinate>();
                    var curveGeom = slupIMaszt.Geometria as GM_Curve;
                    if (curveGeom != null)
                        selfOverlaps = SelfOverlaps(curveGeom.Segments);

                    if (selfOverlaps.Count > 0)
                    {
                        DopiszBlad(bledy, slupIMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3237), slupIMaszt, "Geometria", string.Join(";", selfOverlaps.Select(x => string.Format("{0} {1}", x.X, x.Y)))));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }

        /// <summary>
        /// The whole check is delegated to the generic ZbadajUskokiLinii for the pole type with
        /// code 3238. The returned list is the same either way; addErrors only decides whether the
        /// batch is also passed to DopiszBledy at once, instead of one DopiszBlad call per object.
        /// </summary>
        public List<Blad> MJGESUT_238(bool addErrors = true)
        {
            List<Blad> bledy = ZbadajUskokiLinii<GES_SlupIMaszt>(3238);            

            if (addErrors)
                DopiszBledy(bledy);

            return bledy;
        }

        /// <summary>
        /// Flags geometries whose coordinate sequence contains angles that FindSmallAngles treats
        /// as too small.
        /// </summary>
        public List<Blad> MJGESUT_239(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            var i = 1;
            var count = gES_SlupyIMaszty.Count;

            // The progress notice for this check sits inside the geometry test, so objects with no
            // geometry do not advance i.
            foreach (GES_SlupIMaszt slupMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupMaszt.Geometria != null)
                {
                    var errors = FindSmallAngles(slupMaszt.Geometria.Coordinates);

                    if (errors.Count > 0)
                    {
                        DopiszBlad(bledy, slupMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3239), slupMaszt, "Geometria", errors.ToString()));
                    }

                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupMaszt.Id, i++, count));
                }
            }

            return bledy;
        }

        /// <summary>
        /// Flags geometries with vertices closer together than FindSmallDistancesSMID allows.
        /// </summary>
        public List<Blad> MJGESUT_240(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null)
                {
                    var errors = FindSmallDistancesSMID(slupIMaszt.Geometria.Coordinates);

                    if (errors.Count > 0)
                    {
                        DopiszBlad(bledy, slupIMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3240), slupIMaszt, "Geometria", errors.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Runs for every object regardless of geometry; the coordinate-system test itself is done
        /// by WspWUkl2000.
        /// </summary>
        public List<Blad> MJGESUT_241(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (!WspWUkl2000(slupIMaszt))
                {
                    // When geometry is missing the detail falls back to an empty string through
                    // the null-conditional chain.
                    DopiszBlad(bledy, slupIMaszt, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(3241), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }

        /// <summary>
        /// A mast (Maszt) is reported when it is drawn as a surface or a curve, so a mast passes
        /// this check only with some other geometry kind, such as a point.
        /// </summary>
        public List<Blad> MJGESUT_242(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null)
                {
                    if (slupIMaszt.RodzajSlup == GES_RodzSlup.Maszt &&
                        (slupIMaszt.Geometria is GM_Surface ||
                        slupIMaszt.Geometria is GM_Curve))
                    {
                        DopiszBlad(bledy, slupIMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3242), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? ""));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Flags a mast that is not a curve but whose geometry has exactly two distinct
        /// coordinates; distinctness uses the equality of the coordinate element type.
        /// </summary>
        public List<Blad> MJGESUT_243(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            var i = 1;
            var count = gES_SlupyIMaszty.Count;
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null)
                {
                    // Example: a non-curve mast geometry with coordinates A, B, A has two distinct
                    // values and is reported; one with A, B, C is not.
                    if (slupIMaszt.RodzajSlup == GES_RodzSlup.Maszt &&
                        !(slupIMaszt.Geometria is GM_Curve) &&
                        slupIMaszt.Geometria.Coordinates.Distinct().Count() == 2)
                    {
                        DopiszBlad(bledy, slupIMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3243), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? ""));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }
            return bledy;
        }

        /// <summary>
        /// Flags a mast that is not a surface but has exactly three distinct coordinates. This
        /// mirrors check 243, with the geometry kind and the count changed.
        /// </summary>
        public List<Blad> MJGESUT_244(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            var i = 1;
            var count = gES_SlupyIMaszty.Count;
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null)
                {
                    if (slupIMaszt.RodzajSlup == GES_RodzSlup.Maszt &&
                        !(slupIMaszt.Geometria is GM_Surface) &&
                        slupIMaszt.Geometria.Coordinates.Distinct().Count() == 3)
                    {
                        DopiszBlad(bledy, slupIMaszt, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(3244), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? ""));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }
            return bledy;
        }

        /// <summary>
        /// Checks that power cables (GES_PrzewodElektroenergetyczny) touching a pole meet it at one
        /// common point near its centre. Poles with no entry, or a null entry, in
        /// ntsGES_SlupyIMaszty are skipped entirely, including their progress notice.
        /// </summary>
        public List<Blad> MJGESUT_245(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {                
                Geometry _geometriaSlupu;
                Geometry _centroid;
                if (ntsGES_SlupyIMaszty.ContainsKey(slupIMaszt.Id))
                {
                    _geometriaSlupu = ntsGES_SlupyIMaszty[slupIMaszt.Id];
                    if (_geometriaSlupu != null)
                    {
                        // A curve pole is widened into a band of total width TolerancjaTopologii
                        // (half on each side), so cable points lying on or next to the line count
                        // as intersecting. Example: a tolerance of 0.1 gives 0.05 each side.
                        _geometriaSlupu = slupIMaszt.Geometria is GM_Curve ? _geometriaSlupu.Buffer(mjParams.TolerancjaTopologii / 2) : _geometriaSlupu;
                        // For a point pole the search box is grown by the full tolerance, since
                        // the envelope of a bare point has no area; with a tolerance of 0.1 the
                        // box spans ±0.1 around the point.
                        var obwiednia = slupIMaszt.Geometria is SytaVio.GML.Geometry.Point ? _geometriaSlupu.Buffer(mjParams.TolerancjaTopologii).EnvelopeInternal : _geometriaSlupu.EnvelopeInternal;
                        // Index hits are narrowed to power cables. Only the points from GetPoints
                        // of each cable that actually meet the pole geometry are kept, so one
                        // cable can add several points.
                        var przecinajacePrzewody = spatialIndexGESUT.Query(obwiednia).Where(c => c.UserData is GES_PrzewodElektroenergetyczny)
                            .Where(przewod => GetPoints(przewod).Any(pkt => pkt.Intersects(_geometriaSlupu)))
                            .SelectMany(x => GetPoints(x).Where(y => y.Intersects(_geometriaSlupu))).ToArray();

                        // The centre target is a disc of radius 0.01 around the pole's centroid.
                        _centroid = _geometriaSlupu.Centroid.Buffer(0.01);

                        // Stays true only while every collected point is topologically equal to
                        // every other; with zero or one point the loops do not run and it stays
                        // true.
                        var czyRuraTaSamaWTolerancji = true;

                        // Pairwise comparison stops at the first unequal pair, since one mismatch
                        // already decides the result.
                        for (int n = 0; n < przecinajacePrzewody.Length - 1; n++)
                        {
                            var linia1 = przecinajacePrzewody[n];

                            for (int j = n + 1; j < przecinajacePrzewody.Length; j++)
                            {
                                var linia2 = przecinajacePrzewody[j];
                                if (!linia1.EqualsTopologically(linia2))
                                {
                                    czyRuraTaSamaWTolerancji = false;
                                    break;
                                }
                            }
                            if (!czyRuraTaSamaWTolerancji)
                                break;
                        }

                        // Error when points exist but none lies inside the centroid disc, or when
                        // the points differ. Example: two identical points 0.005 from the centroid
                        // pass; a single point 0.5 away fails; two different points fail even if
                        // one is at the centre.
                        if (!(przecinajacePrzewody.Count() == 0 || przecinajacePrzewody.Any(x => x.Within(_centroid))) || !czyRuraTaSamaWTolerancji)
                        {

                            var blad = new Blad(KatalogBledow.BladKatalogowy(3245), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? "");
                            DopiszBlad(bledy, slupIMaszt, addErrors, blad);
                        }

                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
                    }
                }
            }

            return bledy;
        }

        /// <summary>
        /// Same procedure as check 245, applied to telecommunication cables
        /// (GES_PrzewodTelekomunikacyjny) and reported under code 3246.
        /// </summary>
        public List<Blad> MJGESUT_246(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {                
                Geometry _geometriaSlupu;
                Geometry _centroid;
                if (ntsGES_SlupyIMaszty.ContainsKey(slupIMaszt.Id))
                {
                    _geometriaSlupu = ntsGES_SlupyIMaszty[slupIMaszt.Id];
                    if (_geometriaSlupu != null)
                    {
                        // Widening of curves and growth of the search box follow the same
                        // tolerance rules as check 245.
                        _geometriaSlupu = slupIMaszt.Geometria is GM_Curve ? _geometriaSlupu.Buffer(mjParams.TolerancjaTopologii / 2) : _geometriaSlupu;
                        var obwiednia = slupIMaszt.Geometria is SytaVio.GML.Geometry.Point ? _geometriaSlupu.Buffer(mjParams.TolerancjaTopologii).EnvelopeInternal : _geometriaSlupu.EnvelopeInternal;
                        var przecinajaceLacza = spatialIndexGESUT.Query(obwiednia).Where(x => x.UserData is GES_PrzewodTelekomunikacyjny)
                            .Where(przewod => GetPoints(przewod).Any(pkt => pkt.Intersects(_geometriaSlupu)))
                            .SelectMany(x => GetPoints(x).Where(y => y.Intersects(_geometriaSlupu))).ToArray();

                        _centroid = _geometriaSlupu.Centroid.Buffer(0.01);

                        var czyRuraTaSamaWTolerancji = true;

                        for (int n = 0; n < przecinajaceLacza.Length - 1; n++)
                        {
                            var linia1 = przecinajaceLacza[n];

                            for (int j = n + 1; j < przecinajaceLacza.Length; j++)
                            {
                                var linia2 = przecinajaceLacza[j];
                                if (!linia1.EqualsTopologically(linia2))
                                {
                                    czyRuraTaSamaWTolerancji = false;
                                    break;
                                }
                            }
                            if (!czyRuraTaSamaWTolerancji)
                                break;
                        }

                        // Same decision as check 245: contact points must all coincide and at
                        // least one must lie within 0.01 of the centroid.
                        if (!(przecinajaceLacza.Count() == 0 || przecinajaceLacza.Any(x => x.Within(_centroid))) || !czyRuraTaSamaWTolerancji)
                        {
                            var blad = new Blad(KatalogBledow.BladKatalogowy(3246), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? "");
                            DopiszBlad(bledy, slupIMaszt, addErrors, blad);
                            MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", i++, count));
                        }
                    }
                }
            }

            return bledy;
        }

        /// <summary>
        /// A pole whose kind is outdoor or indoor lighting is reported when ZLatarnia is set;
        /// geometry plays no part in the test.
        /// </summary>
        public List<Blad> MJGESUT_247(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if ((slupIMaszt.RodzajSlup == GES_RodzSlup.OswietlenieZewnętrzne || slupIMaszt.RodzajSlup == GES_RodzSlup.OswietlenieWnetrz) &&
                    slupIMaszt.ZLatarnia != null)
                {
                    DopiszBlad(bledy, slupIMaszt, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(3247), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Reports ZLatarnia being set on a pole of any of the listed kinds. The lighting kinds are
        /// not in this list and are handled by check 247.
        /// </summary>
        public List<Blad> MJGESUT_248(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if ((slupIMaszt.RodzajSlup == GES_RodzSlup.SłupKN 
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.SłupLinii
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.Maszt
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.OrurowanieOchronne 
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.SłupPomiarowy 
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.WieżaTransm 
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.SłupRozdzielniczy 
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.SłupHydrant 
                     || slupIMaszt.RodzajSlup == GES_RodzSlup.Other
                        ) &&
                    slupIMaszt.ZLatarnia != null)
                {
                    DopiszBlad(bledy, slupIMaszt, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(3248), slupIMaszt, "Geometria", slupIMaszt?.Geometria?.ToWKT() ?? ""));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }
            return bledy;
        }

        /// <summary>
        /// This code has no automatic test; producing its result is left to KontrolaManualna with
        /// code 3249.
        /// </summary>
        public List<Blad> MJGESUT_249(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3249);
        }

        /// <summary>
        /// Measures the cross-section of surface poles as a rectangle aligned with their longest
        /// edge and reports a side shorter than 0.75.
        /// </summary>
        public List<Blad> MJGESUT_250(bool addErrors = true)
        {
            int count = gES_SlupyIMaszty.Count;
            int i = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (GES_SlupIMaszt slupIMaszt in gES_SlupyIMaszty.Values)
            {
                if (slupIMaszt.Geometria != null && slupIMaszt.Geometria is GM_Surface)
                {
                    try
                    {
                        #region Wyznaczenie wymiarów prostokąta
                        // The longest edge fixes the rectangle's orientation; its direction cosine
                        // and sine come from the edge vector divided by its length.
                        var najdluzszaKrawedz = FindLongestSegment(slupIMaszt.Geometria.AllCoordinates, true);
                        DirectPosition p1 = najdluzszaKrawedz.Item1, p2 = najdluzszaKrawedz.Item2;
                        double dlugoscKrawedziP = Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
                        double sin = (p2.Y - p1.Y) / dlugoscKrawedziP;
                        double cos = (p2.X - p1.X) / dlugoscKrawedziP;
                        // Rotates every vertex by minus the edge angle (x' = x·cos + y·sin, y' =
                        // y·cos − x·sin), so the longest edge lies along X and the extents can be
                        // read straight off the axes. The sequence is lazy, so each Max and Min
                        // repeats the projection.
                        var wyliczoneKoordynaty = slupIMaszt.Geometria.AllCoordinates.Select(x => new DirectPosition(x.X * cos + x.Y * sin, x.Y * cos - x.X * sin));
                        var roznicaKoordynatowX = wyliczoneKoordynaty.Select(x => x.X);
                        var roznicaKoordynatowY = wyliczoneKoordynaty.Select(x => x.Y);
                        // Example: corners (0,0), (2,0), (2,0.5) and (0,0.5) give cos 1 and sin 0,
                        // so poziom is 2 and pion is 0.5. The smaller side, 0.5, is under 0.75 and
                        // is reported as "poziomy: 2.000, pionowy: 0.500".
                        var poziom = roznicaKoordynatowX.Max() - roznicaKoordynatowX.Min();
                        var pion = roznicaKoordynatowY.Max() - roznicaKoordynatowY.Min();
                        #endregion
                        if (Math.Min(poziom, pion) < 0.75)
                        {
                            var blad = new Blad(KatalogBledow.BladKatalogowy(3250), slupIMaszt, "Geometria", $"Wymiar przekroju mniejszy niz 0.75m; poziomy: {poziom:F3}, pionowy: {pion:F3}");
                            DopiszBlad(bledy, slupIMaszt, addErrors, blad);
                        }
                    }
                    catch (ArgumentException) { continue; }
                }

                // Non-surface objects and measured surfaces both reach this notice; only objects
                // leaving through the catch miss it.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(slupIMaszt.Id, i++, count));
            }

            return bledy;
        }
        #endregion
    }
}
