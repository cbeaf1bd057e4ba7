/*
 * Runs checks 45 to 56 on the geometry of line features held in gES_Przewody and in the per-type
 * line collections. Most checks walk the lines, skip those whose Geometria is null, and apply one
 * geometric test. For each finding they pass a SytaVio.Blad with catalog code 3045 to 3056 to
 * DopiszBlad, together with result, the line and addErrors; MJGESUT_54 instead hands its whole
 * list to DopiszBledy. Progress goes out through MJNoticeForProcedure as a running counter and the
 * collection size. Checks 45 and 52/53 also need ntsGES_Przewody and spatialIndexGESUT filled
 * beforehand, with each index entry carrying its line in UserData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Duplikaty geometrii
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_45(bool addErrors = true)
        {
            // Reports lines whose geometry is topologically equal to another line's. licznorm is
            // the total sent with each progress notice, and licznik is a 1-based counter advanced
            // after each line.
            int licznorm = gES_Przewody.Count;
            int licznik = 1;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                if (przewod.Geometria != null)
                {
                    var ntsPrzewod = ntsGES_Przewody[przewod.Id];
                    // A null geometry skips the line. The continue also bypasses the progress
                    // notice at the end of the loop, so licznik is not advanced for that line.
                    if (ntsPrzewod == null) continue;
                    var candidates = new List<NetTopologySuite.Geometries.Geometry>();
                    // The index query uses the line's own envelope, so it only narrows the set of
                    // lines to compare. The topological test below decides which ones are
                    // reported.
                    foreach (NetTopologySuite.Geometries.Geometry p in spatialIndexGESUT.Query(ntsPrzewod.EnvelopeInternal))
                    {
                        SytaVio.GESUT.GES_Przewod p1 = p.UserData as SytaVio.GESUT.GES_Przewod;
                        // Entries whose UserData is not a GES_Przewod are ignored, and the Id
                        // comparison stops the line from matching itself.
                        if ((p1 != null) && (p1.Id != przewod.Id)) candidates.Add(p);
                    }
                    foreach (var c in candidates)
                    {
                        // EqualsTopologically compares point sets, not vertex order. A line drawn
                        // A→B and another drawn B→A therefore match. Each matching candidate adds
                        // its own 3045 error, so a line with two equal neighbours gets two errors,
                        // each carrying the geometry as WKT.
                        if (ntsPrzewod != null && c != null && ntsPrzewod.EqualsTopologically(c))
                        {
                            DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3045), przewod, "Geometria", ntsPrzewod.AsText()));
                        }
                    }
                }
                // Raised for every line, with or without geometry, so the counter reaches licznorm
                // unless a line was skipped above.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }


        /// <summary>
        /// Samoprzecięcia linii
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_46(bool addErrors = true)
        {
            int licznorm = gES_Przewody.Count;
            int licznik = 1;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                if (przewod.Geometria != null)
                {
                    // SelfIntersection gives the points where the line's own segments cross. All
                    // points for one line are put into a single 3046 error.
                    var intersections = SelfIntersection(przewod.Geometria.Segments, false);
                    if (intersections.Count > 0)
                    {
                        // Each point is written as "X Y" and the points are joined by ";".
                        // Crossings at (1,2) and (3,4) give "1 2;3 4". string.Format without a
                        // provider uses the current culture, so the decimal separator follows it.
                        DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3046), przewod, "Geometria",
                            string.Join(";", intersections.Select(x => string.Format("{0} {1}", x.X, x.Y)))));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }

        /// <summary>
        /// Wierzchołki duplikaty
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_47(bool addErrors = true)
        {
            int licznorm = gES_Przewody.Count;
            int licznik = 1;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                if (przewod.Geometria != null)
                {
                    // FindVerticeDupliactes returns the repeated vertices. One 3047 error is added
                    // per line, with the list's own ToString as the description.
                    SytaVio.GML.Geometry.DirectPositionList intersections = FindVerticeDupliactes(przewod.Geometria.Coordinates);
                    if (intersections.Count > 0)
                    {
                        DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3047), przewod, "Geometria", intersections.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }

        /// <summary>
        /// Wierzchołki samoprzecięcia
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_48(bool addErrors = true)
        {
            int licznorm = gES_Przewody.Count;
            int licznik = 1;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                if (przewod.Geometria != null)
                {
                    // SelfOverlaps returns NTS Coordinates rather than a DirectPositionList. Its
                    // points are formatted the same "X Y;X Y" way as in check 46, in one 3048
                    // error per line.
                    List<NetTopologySuite.Geometries.Coordinate> intersections = SelfOverlaps(przewod.Geometria.Segments);
                    if (intersections.Count > 0)
                    {
                        DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3048), przewod, "Geometria",
                            string.Join(";", intersections.Select(x => string.Format("{0} {1}", x.X, x.Y)))));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;

        }

        /// <summary>
        /// Zbyt małe kąty
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_49(bool addErrors = true)
        {
            int licznorm = gES_Przewody.Count;
            int licznik = 1;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                if (przewod.Geometria != null)
                {
                    // The FindSmallAngles result is typed as a DirectPositionList, but its items
                    // are read through X and Y and joined like the NTS points above. There is one
                    // 3049 error per line.
                    SytaVio.GML.Geometry.DirectPositionList intersections = FindSmallAngles(przewod.Geometria.Coordinates);
                    if (intersections.Count > 0)
                    {
                        DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3049), przewod, "Geometria",
                            string.Join(";", intersections.Select(x => string.Format("{0} {1}", x.X, x.Y)))));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }

        /// <summary>
        /// Wierzchołki pozostałe, niedostatecznie odległe od siebie
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_50(bool addErrors = true)
        {
            int licznorm = gES_Przewody.Count;
            int licznik = 1;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                if (przewod.Geometria != null)
                {
                    // FindSmallDistancesSMID returns vertices that lie too close together. As in
                    // check 47, the list's ToString becomes the description of a single 3050
                    // error.
                    SytaVio.GML.Geometry.DirectPositionList intersections = FindSmallDistancesSMID(przewod.Geometria.Coordinates);
                    if (intersections.Count > 0)
                    {
                        DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3050), przewod, "Geometria", intersections.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }

        /// <summary>
        /// Nieciągłość w geometrii przewodu
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_51(bool addErrors = true)
        {
            // Runs the continuity check on each typed collection in turn and concatenates the
            // results in this fixed order. Each call restarts its own progress counter, so notices
            // run 1..n per collection, where n is that collection's size.
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();
            result.AddRange(MJGESUT_51(gES_PrzewodyBenzynowe.ToList<SytaVio.GESUT.GES_PrzewodBenzynowy>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyCieplownicze.ToList<SytaVio.GESUT.GES_PrzewodCieplowniczy>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyElektroenergetyczne.ToList<SytaVio.GESUT.GES_PrzewodElektroenergetyczny>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyGazowe.ToList<SytaVio.GESUT.GES_PrzewodGazowy>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyInne.ToList<SytaVio.GESUT.GES_PrzewodInny>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyKanalizacyjne.ToList<SytaVio.GESUT.GES_PrzewodKanalizacyjny>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyNaftowe.ToList<SytaVio.GESUT.GES_PrzewodNaftowy>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyNiezidentyfikowane.ToList<SytaVio.GESUT.GES_PrzewodNiezidentyfikowany>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyTelekomunikacyjne.ToList<SytaVio.GESUT.GES_PrzewodTelekomunikacyjny>(), addErrors));
            result.AddRange(MJGESUT_51(gES_PrzewodyWodociagowe.ToList<SytaVio.GESUT.GES_PrzewodWodociagowy>(), addErrors));
            return result;
        }
        /// <summary>
        /// Unlike the checks above, this adds one 3051 error per discontinuity point rather than
        /// one per line. A line broken in two places gives two errors, each with a single "X Y"
        /// description in the current culture.
        /// </summary>
        private List<SytaVio.Blad> MJGESUT_51<T>(IEnumerable<T> collection, bool addErrors = true) where T : SytaVio.GESUT.GES_Przewod
        {
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();
            int licznorm = collection.Count();
            int licznik = 1;
            foreach (var p in collection)
            {
                if (p.Geometria != null)
                {
                    var discontinuities = CheckContinuity(p.Geometria.Segments, false);
                    foreach (var discont in discontinuities)
                    {
                        DopiszBlad(result, p, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3051), p, "Geometria",
                            string.Format("{0} {1}", discont.X, discont.Y)));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(p.Id, licznik++, licznorm));
            }
            return result;
        }

        /// <summary>
        /// Wierzchołek połączenia nałożony
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_52_53(bool addErrors = true)
        {
            // Same per-type structure as check 51. Splitting by type means lines are only compared
            // with lines of their own kind, and the progress counter restarts for each collection.
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();
            result.AddRange(MJGESUT_52_53(gES_PrzewodyBenzynowe.ToList<SytaVio.GESUT.GES_PrzewodBenzynowy>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyCieplownicze.ToList<SytaVio.GESUT.GES_PrzewodCieplowniczy>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyElektroenergetyczne.ToList<SytaVio.GESUT.GES_PrzewodElektroenergetyczny>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyGazowe.ToList<SytaVio.GESUT.GES_PrzewodGazowy>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyInne.ToList<SytaVio.GESUT.GES_PrzewodInny>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyKanalizacyjne.ToList<SytaVio.GESUT.GES_PrzewodKanalizacyjny>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyNaftowe.ToList<SytaVio.GESUT.GES_PrzewodNaftowy>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyNiezidentyfikowane.ToList<SytaVio.GESUT.GES_PrzewodNiezidentyfikowany>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyTelekomunikacyjne.ToList<SytaVio.GESUT.GES_PrzewodTelekomunikacyjny>(), addErrors));
            result.AddRange(MJGESUT_52_53(gES_PrzewodyWodociagowe.ToList<SytaVio.GESUT.GES_PrzewodWodociagowy>(), addErrors));
            return result;
        }
        private List<SytaVio.Blad> MJGESUT_52_53<T>(IEnumerable<T> collection, bool addErrors = true) where T : SytaVio.GESUT.GES_Przewod
        {
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();
            int licznorm = collection.Count();
            int licznik = 1;

            foreach (T przewod in collection)
            {
                if (przewod.Geometria != null)
                {
                    // A null entry skips the line, and the continue also skips its progress
                    // notice.
                    var przewodNts = ntsGES_Przewody[przewod.Id];
                    if (przewodNts == null) continue;

                    var candidates = new List<NetTopologySuite.Geometries.Geometry>();
                    // The first and last items of endpoints are taken as the line's two ends. The
                    // index is then searched in a box around each end, sized by
                    // mjParams.TolerancjaTopologii.
                    var endpoints = GetEndpoints(przewodNts, null);
                    foreach (var e in endpoints)
                    {
                        // Both endpoints are queried separately, so a neighbour near both ends is
                        // returned twice but kept only once.
                        foreach (var g in spatialIndexGESUT.Query(GetEnvelope(e, mjParams.TolerancjaTopologii)))
                        {
                            // ReferenceEquals compares instances, not shapes, so two distinct
                            // lines with identical geometry both stay as candidates.
                            if (!candidates.Any(x => ReferenceEquals(x, g))) candidates.Add(g);
                        }
                    }
                    // Only candidates whose UserData is of the same type T are compared, and the
                    // Id test excludes the line itself. A candidate of another type near this
                    // line's end is never examined here.
                    foreach (var c in candidates.Where(x => (x.UserData is T) && (((T)x.UserData).Id != przewod.Id)))
                    {
                        var endpoints2 = GetEndpoints(c, null);
                        // A neighbour is flagged when it lies near an end but none of the four
                        // end-to-end pairs intersect. With points this means exact coincidence, so
                        // an end at (0,0) and a neighbour ending at (0,0.01) inside the box count
                        // as a finding. A neighbour that touches the end only with its interior is
                        // flagged too, because only ends are compared.
                        if (!endpoints.First().Intersects(endpoints2.First()) && !endpoints.First().Intersects(endpoints2.Last())
                            && !endpoints.Last().Intersects(endpoints2.First()) && !endpoints.Last().Intersects(endpoints2.Last()))
                        {
                            DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3052), przewod, "Geometria", ""));
                            DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3053), przewod, "Geometria", ""));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }

        /// <summary>
        /// Nieciągłości w sieci
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_54(bool addErrors = true)
        {
            // Delegates the gap search over all lines to ZbadajBrakujaceSegmenty, with Geometria
            // as each line's shape and 3054 as the code. No progress notices are raised here. The
            // whole result is passed to DopiszBledy, instead of DopiszBlad per item, and only when
            // addErrors is true.
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();
            result.AddRange(ZbadajBrakujaceSegmenty<SytaVio.GESUT.GES_Przewod>(gES_Przewody, x => x.Geometria, 3054));
            if (addErrors) DopiszBledy(result);
            return result;
        }


        /// <summary>
        /// Współrzędne przewodu we Wspólnym Układzie Odniesienia 2000
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_55(bool addErrors = true)
        {
            int licznorm = gES_Przewody.Count;
            int licznik = 1;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                // There is no Geometria null check here: the whole line goes to WspWUkl2000. When
                // that returns false for a line without geometry, the ?? fallback gives an empty
                // description.
                if (!WspWUkl2000(przewod))
                {
                    DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3055), przewod, "Geometria", przewod.Geometria?.ToWKT() ?? ""));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }

        /// <summary>
        /// Precyzja współrzednych
        /// </summary>
        public List<SytaVio.Blad> MJGESUT_56(bool addErrors = true)
        {
            int licznorm = gES_Przewody.Count;
            // Unlike the other checks, the counter starts at 0, so notices run 0..n-1 rather than
            // 1..n.
            int licznik = 0;
            List<SytaVio.Blad> result = new List<SytaVio.Blad>();

            foreach (SytaVio.GESUT.GES_Przewod przewod in gES_Przewody.Values)
            {
                if (przewod.Geometria != null)
                {
                    bool wynik = false;
                    // The scan stops at the first coordinate whose Prec exceeds 2. A line is
                    // reported once, whatever the number of such coordinates.
                    foreach (SytaVio.GML.Geometry.DirectPosition e in przewod.Geometria.Coordinates)
                    {
                        if (Prec(e) > 2)
                        {
                            wynik = true;
                            break;
                        }
                    }

                    if (wynik == true)
                    {
                        // The description is the full geometry as WKT, not the offending
                        // coordinate.
                        DopiszBlad(result, przewod, addErrors, new SytaVio.Blad(SytaVio.KatalogBledow.BladKatalogowy(3056), przewod, "Geometria", przewod?.Geometria?.ToWKT() ?? ""));
                    }
                }
                // Sent for lines with and without geometry alike, so every line advances the
                // counter.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(przewod.Id, licznik++, licznorm));
            }
            return result;
        }
    }
}
