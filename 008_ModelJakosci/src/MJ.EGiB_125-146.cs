/*
 * Runs the quality-model checks numbered 125 to 146 against cadastral data held by the partial
 * class MJ: parcels (dzialki), precincts (obreby) and land-use contours (uzytki). Each check walks
 * one of these collections and reads NetTopologySuite geometries from the dictionaries ntsDzialki,
 * ntsObrebyEwidencyjne and ntsUzytki, or the STRtree spatialIndexEGiB, so these must be filled
 * before a check runs. A failing object becomes a Blad built from KatalogBledow.BladKatalogowy
 * with the rule number, and is handed to DopiszBlad with the local list and the addErrors flag.
 * Progress goes out through the MJNoticeForProcedure event, which is null-checked, so a missing
 * subscriber is allowed. Checks 126 and 146 inspect no data and always return a single critical
 * "not performed, manual check" entry.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using Npgsql;
using NetTopologySuite.Operation;
using NetTopologySuite.Operation.Union;
using NetTopologySuite.Geometries;
using NetTopologySuite.Geometries.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using NetTopologySuite;
using NetTopologySuite.Operation.Distance;
using NetTopologySuite.Algorithm;
using Point = NetTopologySuite.Geometries.Point;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using Area = SytaVio.Area;
using SytaVio.ModelPodstawowy;
using MigracjaDanych;
using NetTopologySuite.Index.Strtree;
using SytaVio.EGiB;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region przebieg MJ

        /// <summary>
        /// Rule 125: flags a parcel whose recorded area is not in hectares, or is more than 1000
        /// times the area of its geometry. Parcels with no entry in ntsDzialki are skipped but
        /// still reported as progress.
        /// </summary>
        public List<Blad> MJEGiB_125(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            // Progress runs from 1 to dzialki.Count, one step per parcel whether or not it is
            // checked.
            int count = dzialki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_DzialkaEwidencyjna dz in dzialki.Values)
            {
                if (ntsDzialki.ContainsKey(dz.Id))
                {
                    // A key that maps to null marks a parcel whose geometry could not be built, so
                    // no area can be compared.
                    if (ntsDzialki[dz.Id] == null) continue; // działka z niepoprawną geometrią

                    // Divides the geometry area by 10000, which turns square metres into hectares
                    // when coordinates are in metres. Example: 40 m² gives 0.004.
                    double pGeom = ntsDzialki[dz.Id].Area / 10000;
                    Area pEw = dz.PowierzchniaEwidencyjna;

                    bool nieprawidlowaDokladnosc = false;
                    if (pEw != null && pEw.Value != null)
                    {
                        // Either area being zero is skipped so the ratio never divides by zero or
                        // comes out as zero. Example: 5 ha recorded against 0.004 ha of geometry
                        // gives a ratio of 1250, which is over 1000 and is flagged.
                        if (pEw.Value != 0 && pGeom != 0)
                        {
                            double proporcja = (double)pEw.Value / pGeom;
                            if (proporcja > 1000) nieprawidlowaDokladnosc = true;
                        }
                    }

                    // The unit test needs pEw to be non-null, and the ratio flag can only be set
                    // when pEw and its Value exist, so pEw is never null inside this branch. The
                    // remark records both the value and the unit.
                    if ((pEw != null && pEw.Uom != UOM.ha) || nieprawidlowaDokladnosc)
                    {
                        DopiszBlad(errors, dz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(125), dz, nameof(dz.PowierzchniaEwidencyjna), pEw.Value.ToString())
                            { Uwagi = $"pow: {pEw.Value}, jednostka: {pEw.Uom}" });
                    }
                }
                
                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 126 is not computed. It returns one critical Blad with no object and a note that
        /// the check must be done by hand.
        /// </summary>
        public List<Blad> MJEGiB_126(bool addErrors = true)
        {
            var errors = new List<Blad>();

            DopiszBlad(errors, null, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(126), null, "geometria", "")
                        { WagaBledu = WagaBledu.Krytyczny, Uwagi = "Nie wykonano - kontrola manualna"});

            return errors;
        }

        /// <summary>
        /// Rule 127: compares each precinct with the union of the land-use contours related to it,
        /// and flags the precinct when the part of that union outside it exceeds the tolerance.
        /// </summary>
        public List<Blad> MJEGiB_127(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = obreby.Count + arkusze.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            // Precincts without Geometria are skipped but still count toward progress.
            foreach (EGB_ObrebEwidencyjny ob in obreby.Values) // dla każdego obrębu
            {
                if (ob.Geometria != null)
                {
                    Geometry geomOb = ntsObrebyEwidencyjne[ob.Id];
                    Geometry geomUzObrebu = null;
                    // The union is built from objects that point at this precinct through
                    // IncomingRelations. Only land-use contours with a geometry are taken.
                    foreach (var obj in ob.IncomingRelations) // dla każdego związanego z obrębem UG
                    {
                        if (obj is EGB_KonturUzytkuGruntowego uzUG && uzUG.Geometria != null)
                        {
                            Geometry geomUG = ntsUzytki[uzUG.Id];
                            // The first contour is taken as it is. If its NTS geometry is null,
                            // the union stays null and the next non-null contour replaces it.
                            if (geomUzObrebu == null) geomUzObrebu = geomUG;
                            else
                                if (geomUzObrebu != null && geomUG != null)
                                    geomUzObrebu = geomUzObrebu.Union(geomUG.Buffer(0.001));
                        }
                    }

                    // An exact topological match skips the costly intersection. Otherwise
                    // RoznicaProcent compares the union's part inside the precinct with the whole
                    // union, and the result is tested against mjParams.Tolerancja.
                    if (geomOb != null
                        && geomUzObrebu != null
                        && !geomOb.Equals(geomUzObrebu)
                        && RoznicaProcent(geomOb.Intersection(geomUzObrebu), geomUzObrebu) > mjParams.Tolerancja)
                    {   
                        DopiszBlad(errors, ob, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(127), ob, nameof(ob.Geometria), ob.Id));
                    }
                }
                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(ob.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 128: flags a land-use contour that extends outside the precinct named by its
        /// LokalizacjaUzytku by more than the tolerance.
        /// </summary>
        public List<Blad> MJEGiB_128(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.LokalizacjaUzytku != null 
                    && uz.Geometria != null)
                {
                    // The precinct geometry is looked up by the Id of LokalizacjaUzytku, so every
                    // referenced precinct must have a key in ntsObrebyEwidencyjne.
                    Geometry geomOb = ntsObrebyEwidencyjne[uz.LokalizacjaUzytku.Id];
                    Geometry geomUG = ntsUzytki[uz.Id];

                    // Full containment passes at once. Otherwise RoznicaProcent compares the
                    // contour's part inside the precinct with the whole contour, so a small
                    // overshoot within mjParams.Tolerancja is accepted.
                    if (geomOb != null 
                        && geomUG != null
                        && !geomOb.Contains(geomUG) // dopuszczalne nieznaczne przekroczenie granicy obrębu
                        && RoznicaProcent(geomOb.Intersection(geomUG), geomUG) > mjParams.Tolerancja)
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(128), uz, nameof(uz.Geometria), uz.Id));
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 129: flags land-use contours whose geometries overlap another contour in the NTS
        /// sense: the interiors meet and neither contour lies wholly inside the other.
        /// </summary>
        public List<Blad> MJEGiB_129(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            // kontury nie mogą się nakładać
            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    // Candidates come from the STRtree envelope query, so they only share a
                    // bounding-box overlap and still need the exact Overlaps test below.
                    var overlapsUgs = new List<EGB_KonturUzytkuGruntowego>();
                    Geometry geomUg = ntsUzytki[uz.Id];
                    
                    if(geomUg != null)
                    {
                        // szukamy kandydatów, którzy mogą nakładać się na rozpatrywany kontur użytku

                        // spatial index
                        var tempOverlaps = spatialIndexEGiB.Query(geomUg.EnvelopeInternal).Where(x => x.UserData is EGB_KonturUzytkuGruntowego);
                        foreach (var obiekt in tempOverlaps)
                        {
                            var x = (EGB_KonturUzytkuGruntowego)obiekt.UserData;
                            // The contour itself is not removed from the candidates here. The
                            // Equals test below drops it, along with any contour of identical
                            // shape.
                            overlapsUgs.Add(x);
                        }

                        // kontury użytków, które nakładają się
                        foreach (EGB_KonturUzytkuGruntowego overlapsUg in overlapsUgs)
                        {
                            Geometry geomUt = ntsUzytki[overlapsUg.Id];

                            // czy nakładają się (5.1.137)
                            if (geomUg != null && geomUt != null && !geomUg.Equals(geomUt) && geomUg.Overlaps(geomUt))
                            {
                                DopiszBlad(errors, uz, addErrors,
                                    new Blad(KatalogBledow.BladKatalogowy(129), uz, nameof(uz.Geometria), geomUg.AsText()));
                            }
                        }
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 130: flags a land-use contour whose geometry is topologically equal to that of a
        /// different contour, meaning two contours cover the same area.
        /// </summary>
        public List<Blad> MJEGiB_130(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            // kontury nie mogą się pokrywać
            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    var overlapsUgs = new List<EGB_KonturUzytkuGruntowego>();
                    Geometry geomUg = ntsUzytki[uz.Id];

                    if (geomUg != null)
                    {
                        // szukamy kandydatów, którzy mogą nakładać się na rozpatrywany kontur użytku

                        // spatial index
                        var tempOverlaps = spatialIndexEGiB.Query(geomUg.EnvelopeInternal).Where(x => x.UserData is EGB_KonturUzytkuGruntowego);
                        foreach (var obiekt in tempOverlaps)
                        {
                            var x = (EGB_KonturUzytkuGruntowego)obiekt.UserData;
                            // Unlike rule 129, the contour's own Id is excluded, so its own
                            // geometry can never count as a duplicate.
                            if (x.Id != uz.Id) overlapsUgs.Add(x);
                        }

                        // kontury użytków, które nakładają się
                        int cnt = 0;
                        foreach (EGB_KonturUzytkuGruntowego overlapsUg in overlapsUgs)
                        {
                            Geometry geomUt = ntsUzytki[overlapsUg.Id];

                            // czy nakładają się (5.1.138)
                            if (geomUg != null && geomUt != null && geomUg.Equals(geomUt))
                            {
                                cnt++;
                            }
                            // As soon as one equal neighbour is found, a single Blad is added and
                            // the loop stops, so each contour gets at most one entry here.
                            if (cnt > 0)
                            {
                                DopiszBlad(errors, uz, addErrors,
                                    new Blad(KatalogBledow.BladKatalogowy(130), uz, nameof(uz.Geometria), geomUg.AsText()));
                                break;
                            }
                        }
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 131: runs each ring of the contour, outer and inner, as returned by ST_DumpRings,
        /// through IsSelfIntersects, and adds one Blad per failing ring with that ring's WKT.
        /// </summary>
        public List<Blad> MJEGiB_131(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    // This works on the GML geometry, not the NTS one, so it also runs for
                    // contours whose NTS geometry could not be built.
                    foreach (LinearRing lr in ST_DumpRings(uz.Geometria))
                    {
                        if (lr != null && IsSelfIntersects(lr))
                        {
                            DopiszBlad(errors, uz, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(131), uz, nameof(uz.Geometria), lr.ToWKT()));
                        }
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 132: gathers the positions that FindVerticeDupliactes returns for the exterior ring
        /// and for each interior ring, and adds one Blad per contour that lists all of them.
        /// </summary>
        public List<Blad> MJEGiB_132(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    var coordinates = new DirectPositionList();
                    // Each ring is searched on its own, so the same vertex appearing in two
                    // different rings is not reported.
                    coordinates.AddRange(FindVerticeDupliactes(uz.Geometria.Exterior.Coordinates));

                    foreach (var interior in uz.Geometria.Interiors)
                        coordinates.AddRange(FindVerticeDupliactes(interior.Coordinates));

                    // An empty list means no ring had a duplicate, so no entry is made.
                    if (coordinates.Count > 0)
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(132), uz, nameof(uz.Geometria), coordinates.ToString()));
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 133: runs each ring from ST_DumpRings through IsSelfOverlaps. A failing ring
        /// produces its own Blad with that ring's WKT, so one contour can produce several.
        /// </summary>
        public List<Blad> MJEGiB_133(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    foreach (LinearRing lr in ST_DumpRings(uz.Geometria))
                    {
                        if (lr != null && IsSelfOverlaps(lr))
                        {
                            DopiszBlad(errors, uz, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(133), uz, nameof(uz.Geometria), lr.ToWKT()));
                        }
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 134: FindSmallAngles receives all rings at once and returns the positions it flags.
        /// One Blad per contour lists them all.
        /// </summary>
        public List<Blad> MJEGiB_134(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    DirectPositionList coordinates = FindSmallAngles(ST_DumpRings(uz.Geometria));

                    if (coordinates.Count > 0)
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(134), uz, nameof(uz.Geometria), coordinates.ToString()));
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 135: flags a contour whose NTS area is positive but below
        /// mjParams.MinimalnaPowierzchnia. The area is in coordinate units squared, not hectares as
        /// in rule 125.
        /// </summary>
        public List<Blad> MJEGiB_135(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    Geometry geomUg = ntsUzytki[uz.Id];

                    if (geomUg != null)
                    {
                        double pUg = geomUg.Area;

                        // Zero area is excluded, so degenerate geometries are not reported by this
                        // rule. Example: with a minimum of 100, an area of 60 is flagged and an
                        // area of 0 is not.
                        if (pUg != 0 && pUg < mjParams.MinimalnaPowierzchnia)
                        {
                            DopiszBlad(errors, uz, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(135), uz, nameof(uz.Geometria), pUg.ToString()));
                        }
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 136: FindSmallDistances is given all coordinates of the contour's GML geometry. Any
        /// position it returns makes one Blad listing them all.
        /// </summary>
        public List<Blad> MJEGiB_136(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    DirectPositionList coordinates = FindSmallDistances(uz.Geometria.Coordinates);

                    if (coordinates.Count > 0)
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(136), uz, nameof(uz.Geometria), coordinates.ToString()));
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 137: tests each ring from ST_DumpRings with IsHoleInside and adds one Blad per ring
        /// that fails, with that ring's WKT.
        /// </summary>
        public List<Blad> MJEGiB_137(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    foreach (LinearRing lr in ST_DumpRings(uz.Geometria))
                    {
                        if (lr != null && IsHoleInside(lr))
                        {
                            DopiszBlad(errors, uz, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(137), uz, nameof(uz.Geometria), lr.ToWKT()));
                        }
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 138: flags a contour when any of its coordinates has a Prec value above 2. The
        /// whole contour's WKT is reported, not the single position.
        /// </summary>
        public List<Blad> MJEGiB_138(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null)
                {
                    bool nieprawidlowaPrecyzjaWspolrzednych = false;
                    foreach (DirectPosition position in uz.Geometria.Coordinates)
                    {
                        // The scan stops at the first position over the limit, so each contour
                        // gets at most one entry whatever the number of such positions.
                        if (Prec(position) > 2)
                        {
                            nieprawidlowaPrecyzjaWspolrzednych = true;
                            break;
                        }
                    }

                    if (nieprawidlowaPrecyzjaWspolrzednych)
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(138), uz, nameof(uz.Geometria), uz.Geometria.ToWKT()));
                    }
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 139: flags a contour for which WspWUkl2000 returns false. The decision is made
        /// entirely inside that helper.
        /// </summary>
        public List<Blad> MJEGiB_139(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null && !WspWUkl2000(uz))
                {
                    DopiszBlad(errors, uz, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(139), uz, nameof(uz.Geometria), uz.Geometria.ToWKT()));
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 140: flags a contour for which WspWeWlasStrefieUkl2000 returns false, reporting the
        /// whole geometry as WKT.
        /// </summary>
        public List<Blad> MJEGiB_140(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (uz.Geometria != null && !WspWeWlasStrefieUkl2000(uz))
                {
                    DopiszBlad(errors, uz, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(140), uz, nameof(uz.Geometria), uz.Geometria.ToWKT()));
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 141: flags an IdUzytku that contains any character outside digits, upper-case Latin
        /// A to Z, underscore and dot.
        /// </summary>
        public List<Blad> MJEGiB_141(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                // opis reguły przewiduje obsługę nulli
                var idUzytku = uz.IdUzytku ?? "";

                // The class is negated and the regex is unanchored, so one bad character anywhere
                // is enough. Example: "12.UG_3" passes, while "12.ug" or "12 UG" fails because of
                // the lower-case letters or the space. A null id is matched as "" and so passes.
                string patternA = @"[^0-9A-Z_.]";

                if (System.Text.RegularExpressions.Regex.IsMatch(idUzytku, patternA))
                {
                    DopiszBlad(errors, uz, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(141), uz, nameof(uz.IdUzytku), idUzytku));
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 142: flags contours that share an IIP local id (LokalnyId) but have a different
        /// IdUzytku from the first contour seen with that local id.
        /// </summary>
        public List<Blad> MJEGiB_142(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            var dicIdUzytku = new Dictionary<string, string>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                // Contours without IdIIP take no part in the check. Null values become "", so all
                // contours lacking LokalnyId are compared as one group.
                if (uz.IdIIP != null)
                {
                    var idUzytku = uz.IdUzytku ?? "";
                    var lokalnyId = uz.IdIIP.LokalnyId ?? "";
                    if (!dicIdUzytku.ContainsKey(lokalnyId))
                    {
                        // The first contour seen for a local id sets the expected value and is
                        // never flagged. Which contour comes first follows the enumeration order
                        // of uzytki.Values. Example: local id "A" seen with "X", then "X", then
                        // "Y" flags only the third.
                        dicIdUzytku.Add(lokalnyId, idUzytku);
                    }
                    else if (dicIdUzytku[lokalnyId] != idUzytku)
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(142), uz, "idUzytku", idUzytku));

                        #region rejestracja wykonania procedury
                        // Progress here advances only when an error is recorded, not once per
                        // contour.
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                        #endregion
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Rule 143: flags repeated IdUzytku values among contours that are not archival. The first
        /// occurrence is kept and each later one gets its own Blad.
        /// </summary>
        public List<Blad> MJEGiB_143(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            var hsIdUzytku = new HashSet<string>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if (!uz.Archiwalny)
                {
                    // A null id becomes "", so two non-archival contours without an id count as
                    // duplicates of each other.
                    var idUzytku = uz.IdUzytku ?? "";
                    if (!hsIdUzytku.Contains(idUzytku))
                    {
                        hsIdUzytku.Add(idUzytku);
                    }
                    else
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(143), uz, "idUzytku", idUzytku));

                        #region rejestracja wykonania procedury
                        // As in rule 142, progress advances only on a reported duplicate.
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                        #endregion
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Rule 144: flags an IdUzytku that contains neither "UG" nor "KL" anywhere, matched
        /// case-sensitively. A null or empty id therefore always fails.
        /// </summary>
        public List<Blad> MJEGiB_144(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                var idUzytku = uz.IdUzytku ?? "";

                // czy zawiera symbole UG lub KL
                // (%UG%)|(%KL%)
                string patternA = @"(.*UG.*)|(.*KL.*)";

                // Example: "0001.UG.5" and "KL3" pass, while "0001.ug.5" fails.
                if (!System.Text.RegularExpressions.Regex.IsMatch(idUzytku, patternA))
                {
                    DopiszBlad(errors, uz, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(144), uz, nameof(uz.IdUzytku), idUzytku));
                }

                #region rejestracja wykonania procedury
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                #endregion
            }

            return errors;
        }

        /// <summary>
        /// Rule 145: flags a contour whose IdUzytku does not begin with the IdObrebu of its
        /// LokalizacjaUzytku. Contours without a location are skipped and do not advance progress.
        /// </summary>
        public List<Blad> MJEGiB_145(bool addErrors = true)
        {
            #region rejestracja wykonania procedury

            int count = uzytki.Count;
            int progress = 1;

            #endregion

            var errors = new List<Blad>();

            foreach (EGB_KonturUzytkuGruntowego uz in uzytki.Values)
            {
                if(uz.LokalizacjaUzytku != null)
                {
                    // A null IdObrebu becomes "", and any string starts with "", so such contours
                    // always pass. Example: precinct "0003" with id "0003.12" passes, while
                    // "0004.12" fails.
                    var idObrebuStr = uz.LokalizacjaUzytku.IdObrebu ?? "";
                    var idUzytku = uz.IdUzytku ?? "";

                    // równość idObrebu z identyfikatorem obrębu z EGB_ObrebEwidencyjny.
                    if (!idUzytku.StartsWith(idObrebuStr))
                    {
                        DopiszBlad(errors, uz, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(145), uz, "idUzytku", idUzytku));
                    }

                    #region rejestracja wykonania procedury
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(uz.Id, progress++, count));
                    #endregion
                }
            }

            return errors;
        }

        // Kod O_FU obrębu musi zgadzać się z oznaczeniem użytku klasyfikacyjnego w IdUzytku.
        // Należy uwzględnić informację negatywną
        public List<Blad> MJEGiB_146(bool addErrors = true)
        {
            var errors = new List<Blad>();

            // As with rule 126, no data is examined. A single critical entry for the "ofu"
            // attribute with no object records that the check is left to manual review.
            DopiszBlad(errors, null, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(146), null, "ofu", "")
                        { WagaBledu = WagaBledu.Krytyczny, Uwagi = "Nie wykonano - kontrola manualna"});

            return errors;
        }
        #endregion
    }
}
