/*
 * Runs quality checks on cadastral records of registration units and registration districts, each
 * check returning a fresh list of error entries built from a numbered catalogue entry. The checks
 * share state kept elsewhere in the class: the record dictionaries jednostkiEwidencyjne and
 * obreby, the NetTopologySuite geometries of those records keyed by record Id, the spatial index
 * spatialIndexEGiB whose items carry the domain object in UserData, and the thresholds in
 * mjParams. These structures are only read here, so they must be filled before any geometric check
 * runs. Entries are passed through DopiszBlad together with addErrors, and most checks raise
 * MJNoticeForProcedure once per record to report progress. Checks 24, 25, 26 and 45 inspect no
 * data and only add a manual-control entry.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.ModelPodstawowy;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ModelJakosci
{
    /// <summary>
    /// Model jakości dla decyzji standardowej EGiB
    /// </summary>
    public partial class MJ
    {
        #region Atrybuty EGB_JednostkaEwidencyjna

        /// <summary>
        /// JE_1 => EGB_JednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej typu EGB_PunktGraniczny,
        /// punkty graniczne leżące w werteksach geometrii jednostki muszą być z nią powiązane
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_23(bool addErrors = true)
        {
            // The count and a counter starting at 1 feed the progress event, so the last call
            // reports count of count.
            int count = jednostkiEwidencyjne.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_JednostkaEwidencyjna jednostkaEwidencyjna in jednostkiEwidencyjne.Values)
            {
                // The cast passes a null through, and the null test below then skips the unit. A
                // stored geometry of any type other than MultiPolygon would make the cast throw
                // InvalidCastException.
                MultiPolygon geometriaJednostki = (MultiPolygon)ntsJednostkiEwidencyjne[jednostkaEwidencyjna.Id];

                if (geometriaJednostki != null)
                {
                    // Coordinates lists every vertex of every ring, including the closing vertex
                    // that repeats the first. A repeated vertex is checked again, so one missing
                    // link can add more than one entry for the same point.
                    foreach (Coordinate c in geometriaJednostki.Coordinates)
                    {
                        // A Point has a zero-size envelope, so the index query returns only items
                        // whose stored envelope contains this vertex. Of those, only items whose
                        // UserData is a boundary point are kept.
                        Geometry punkt = new Point(c);

                        // Znajdowanie punktów granicznych w wyszukiwaniu przestrzennym
                        foreach (EGB_PunktGraniczny point in spatialIndexEGiB.Query(punkt.EnvelopeInternal)
                        .Where(x => x.UserData is EGB_PunktGraniczny)
                        .Select(x => x.UserData))
                        {
                            // For every boundary point found at the vertex, the unit's
                            // PunktGranicyJednostkiEwidencyjnej list is searched by Id. The search
                            // stops at the first match, and null entries in that list are skipped.
                            if (point != null)
                            {
                                bool slownikZawiera = false;
                                foreach (EGB_PunktGraniczny pg in jednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej)
                                {
                                    if (pg != null)
                                    {
                                        EGB_PunktGraniczny pgSlownik = pg as EGB_PunktGraniczny;
                                        if (pgSlownik.Id == point.Id)
                                        {
                                            slownikZawiera = true;
                                            break;
                                        }
                                    }
                                }

                                // Jednostka ewidencyjna nie ma prawidłowego powiązania z punktem granicznym
                                if (!slownikZawiera)
                                {
                                    // The entry names the point Id as the value, and the vertex is
                                    // written as WKT in the notes, so the exact location of the
                                    // missing link can be read back.
                                    DopiszBlad(bledy, jednostkaEwidencyjna, addErrors,
                                        new Blad(KatalogBledow.BladKatalogowy(23), jednostkaEwidencyjna, "PunktGranicyJednostkiEwidencyjnej", point.Id)
                                        { Uwagi = String.Format("współrzędne werteksu jednostki ewidencyjnej: {0}", punkt.AsText()) });
                                }
                            }
                        }
                    }
                }
                // Progress is reported for every unit, including units whose geometry is null and
                // were not checked.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jednostkaEwidencyjna.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// JE_2 => EGB_JednostkaEwidencyjna.PunktGranicyJednostkiEwidencyjnej typu EGB_PunktGraniczny (dodatkowy),
        /// związek asocjacyjny, może być relacją wielokrotną
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_24(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            // No data is read. One entry with no object and an empty attribute is marked for
            // manual control, and the list holds whatever DopiszBlad adds for it.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(24), null, "", "")
            {
                WagaBledu = WagaBledu.KontrolaManualna,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// JE_3 => EGB_JednostkaEwidencyjna.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_25(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            // Works the same as check 24: a single manual-control entry, with no object and no
            // attribute.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(25), null, "", "")
            {
                WagaBledu = WagaBledu.KontrolaManualna,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        /// <summary>
        /// JE_4 => EGB_JednostkaEwidencyjna.identyfikatorJR typu CharacterString (dodatkowy)
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_26(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            // Same pattern as the two checks above, but the note says the check is external rather
            // than manual.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(26), null, "", "")
            {
                WagaBledu = WagaBledu.KontrolaManualna,
                Uwagi = "Nie wykonano - kontrola zewnętrzna"
            });
            return bledy;
        }

        #endregion Atrybuty EGB_JednostkaEwidencyjna

        #region Atrybuty EGB_ObrębEwidencyjny

        /// <summary>
        /// EO_4 => EGB_ObrębEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_27(bool addErrors = true)
        {
            // Although the region covers districts, this check walks the units and compares each
            // unit's geometry with the union of the districts that point to it.
            int count = jednostkiEwidencyjne.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_JednostkaEwidencyjna jednostkaEwidencyjna in jednostkiEwidencyjne.Values)
            {
                // The null test is made on the domain geometry, while the comparison below uses
                // the stored NTS geometry of the same Id. That NTS geometry may still be null, and
                // the final condition handles that case.
                if (jednostkaEwidencyjna.Geometria != null)
                {
                    // Geometria jednostki ewidencyjnej
                    var geometriaJednostki = ntsJednostkiEwidencyjne[jednostkaEwidencyjna.Id];
                    // Stays null until the first district with a stored NTS geometry is found. If
                    // none is found, no comparison is made.
                    Geometry geometriaObrebow = null;

                    // Zbieranie geometrii z połączonych obrębów
                    foreach (var fm in jednostkaEwidencyjna.IncomingRelations)
                    {
                        // IncomingRelations can hold objects of other types. The as-cast makes
                        // them null, so only districts that have a domain geometry are merged.
                        EGB_ObrebEwidencyjny obrebEwidencyjny = fm as EGB_ObrebEwidencyjny;

                        if (obrebEwidencyjny != null && obrebEwidencyjny.Geometria != null)
                        {
                            var nts = ntsObrebyEwidencyjne[obrebEwidencyjny.Id];
                            // The first district's geometry is taken as it is, and each later one
                            // is buffered by 0.001 before the union. For districts A, B and C the
                            // result is (A ∪ buffer(B)) ∪ buffer(C), which closes slivers left
                            // along shared edges. A null first NTS geometry leaves the accumulator
                            // null, so the next district becomes the first.
                            if (geometriaObrebow == null)
                                geometriaObrebow = nts;
                            else
                                if (geometriaObrebow != null && nts != null)
                                geometriaObrebow = geometriaObrebow.Union(nts.Buffer(0.001));
                        }
                    }

                    // An entry is added when the unit's geometry differs from the union of its
                    // districts by more than the configured tolerance, which also absorbs the
                    // buffer above. A unit with no district relations is never reported.
                    if (geometriaJednostki != null && geometriaObrebow != null && !geometriaJednostki.Equals(geometriaObrebow)
                        && RoznicaProcent(geometriaJednostki.Intersection(geometriaObrebow), geometriaJednostki.Union(geometriaObrebow)) > mjParams.Tolerancja)
                    {
                        // The entry is attached to the unit and carries the unit's own Id as its
                        // value, so it does not say which district differs.
                        DopiszBlad(bledy, jednostkaEwidencyjna, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(27), jednostkaEwidencyjna, "Geometria", jednostkaEwidencyjna.Id));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jednostkaEwidencyjna.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_5 => EGB_ObrebEwidencyjny.LokalizacjaObszaru typu EGB_JednostkaEwidencyjna (dodatkowy),
        /// związek agregacyjny
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_28(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                // A district is checked only when it points to a unit and has its own geometry.
                // Both NTS geometries are then looked up by Id.
                if (obrebEwidencyjny.LokalizacjaObrebu != null && obrebEwidencyjny.Geometria != null)
                {
                    // Geometria jednostki ewidencyjnej
                    var geometriaJednostki = ntsJednostkiEwidencyjne[obrebEwidencyjny.LokalizacjaObrebu.Id];
                    // Geometria obrębu ewidencyjnego
                    var geometriaObrebu = ntsObrebyEwidencyjne[obrebEwidencyjny.Id];

                    // Contains is true only when no part of the district lies outside the unit.
                    // Touching the unit boundary from inside is allowed. A district that sticks
                    // out even slightly, or that lies outside the unit, gets one entry.
                    if (geometriaObrebu != null && geometriaJednostki != null && !geometriaJednostki.Contains(geometriaObrebu))
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(28), obrebEwidencyjny, "Geometria", obrebEwidencyjny.Id));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_6 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_29(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    // Candidates come from the spatial index by envelope, so they are only
                    // districts whose bounding boxes intersect this one. The list also includes
                    // the district itself.
                    List<EGB_ObrebEwidencyjny> queryObreby = new List<EGB_ObrebEwidencyjny>();

                    var obrebTmp = ntsObrebyEwidencyjne[obrebEwidencyjny.Id];

                    if (obrebTmp != null)
                    {
                        foreach (var obreb in spatialIndexEGiB.Query(obrebTmp.EnvelopeInternal).
                        Where(x => x.UserData is EGB_ObrebEwidencyjny))
                        {
                            EGB_ObrebEwidencyjny o = (EGB_ObrebEwidencyjny)obreb.UserData;
                            queryObreby.Add(o);
                        }

                        foreach (var obreb in queryObreby)
                        {
                            var ntsObreb = ntsObrebyEwidencyjne[obreb.Id];

                            // Equals is topological equality, so the district itself, and any
                            // other district with identical geometry, is left out here. Identical
                            // districts are reported by check 30. Overlaps needs both interiors to
                            // intersect without either geometry containing the other, so a
                            // district lying wholly inside another is not reported by this check.
                            if (obrebTmp != null && ntsObreb != null && !obrebTmp.Equals(ntsObreb) && obrebTmp.Overlaps(ntsObreb))
                            {
                                // The outer loop visits every district, so an overlapping pair is
                                // reported twice, once from each side. A district that overlaps
                                // several others gets one entry for each of them, each carrying
                                // its own WKT.
                                DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                    new Blad(KatalogBledow.BladKatalogowy(29), obrebEwidencyjny, "Geometria", obrebTmp.AsText()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_7 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_30(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    List<EGB_ObrebEwidencyjny> queryObreby = new List<EGB_ObrebEwidencyjny>();

                    var obrebTmp = ntsObrebyEwidencyjne[obrebEwidencyjny.Id];

                    if (obrebTmp != null)
                    {
                        foreach (var obreb in spatialIndexEGiB.Query(obrebTmp.EnvelopeInternal).
                        Where(x => x.UserData is EGB_ObrebEwidencyjny))
                        {
                            EGB_ObrebEwidencyjny o = (EGB_ObrebEwidencyjny)obreb.UserData;
                            // Unlike check 29, the district itself is left out by Id, so Equals
                            // below can only match a different district.
                            if (o.Id != obrebEwidencyjny.Id)
                                queryObreby.Add(o);
                        }

                        // Sprawdzenie, czy geometrie obrębów ewidencyjnych posiadają obiekty w stanie równości
                        int i = 0;
                        // If district A equals district B, both get an entry, because each is
                        // checked in turn as the outer district. Each district gets at most one
                        // entry, however many equal districts it has.
                        foreach (var obreb in queryObreby)
                        {
                            var ntsObreb = ntsObrebyEwidencyjne[obreb.Id];

                            if (obrebTmp != null && ntsObreb != null && obrebTmp.Equals(ntsObreb))
                            {
                                i++;
                                // An entry is added as soon as one equal district is found,
                                // and then the scan stops.
                                if (i > 0)
                                {
                                    DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                        new Blad(KatalogBledow.BladKatalogowy(30), obrebEwidencyjny, "Geometria", obrebTmp.AsText()));
                                    break;
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_8 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_31(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    // ST_DumpRings works on the GML geometry rather than the NTS copy and gives
                    // separate rings. Each ring is tested alone, so one district can get one entry
                    // for each failing ring, with that ring's WKT as the value.
                    foreach (var pierścień in ST_DumpRings(obrebEwidencyjny.Geometria))
                    {
                        // Null rings are skipped. The same per-ring pattern, with one entry per
                        // failing ring, is used by checks 33 and 37.
                        if (pierścień != null && IsSelfIntersects(pierścień))
                        {
                            DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(31), obrebEwidencyjny, "Geometria", pierścień.ToWKT()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_9 => EGB_ObrębEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_32(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    // Duplicate vertices from the exterior ring and every interior ring of every
                    // surface member are collected into one list. This gives at most one entry per
                    // district, listing all the duplicates found.
                    SytaVio.GML.Geometry.DirectPositionList duplikaty = new SytaVio.GML.Geometry.DirectPositionList();
                    foreach (var powierzchnia in obrebEwidencyjny.Geometria.SurfaceMembers)
                    {
                        // Pierscień zewnętrzny
                        duplikaty.AddRange(FindVerticeDupliactes(powierzchnia.Exterior.Coordinates));

                        // Pierscień wewnętrzny
                        foreach (var pierścień in powierzchnia.Interiors)
                        {
                            // Each interior ring is searched on its own, so duplicates are found
                            // within one ring and not across rings.
                            duplikaty.AddRange(FindVerticeDupliactes(pierścień.Coordinates));
                        }
                    }

                    // The value is the ToString of the whole duplicate list, so a single entry can
                    // describe many vertices.
                    if (duplikaty.Count > 0)
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(32), obrebEwidencyjny, "Geometria", duplikaty.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_10 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_33(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    foreach (var pierścień in ST_DumpRings(obrebEwidencyjny.Geometria))
                    {
                        if (pierścień != null && IsSelfOverlaps(pierścień))
                        {
                            DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(33), obrebEwidencyjny, "Geometria", pierścień.ToWKT()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_11 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_34(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    // All rings of the district are passed in one call, and any non-empty result
                    // gives one entry listing everything FindSmallAngles returned.
                    var malePowierzchnie = FindSmallAngles(ST_DumpRings(obrebEwidencyjny.Geometria));

                    if (malePowierzchnie.Count > 0)
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(34), obrebEwidencyjny, "Geometria", malePowierzchnie.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_12 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_35(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    var obrebA = ntsObrebyEwidencyjne[obrebEwidencyjny.Id];

                    if (obrebA != null)
                    {
                        double powierzchnia = obrebA.Area;
                        // A zero area is left out. Otherwise an area below the configured minimum
                        // is reported: with MinimalnaPowierzchnia 1.0, an area of 0.5 adds an
                        // entry, while 0.0 and 1.0 do not. The area is written with
                        // double.ToString, which uses the current culture's decimal separator.
                        if (!powierzchnia.Equals(0.0) && powierzchnia < mjParams.MinimalnaPowierzchnia)
                        {
                            DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(35), obrebEwidencyjny, "Geometria", powierzchnia.ToString()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_13 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_36(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    // Unlike checks 31 and 34, this passes the flat coordinate list of the whole
                    // geometry, not separate rings, to FindSmallDistances. One entry is added when
                    // the result is not empty.
                    var malePowierzchnie = FindSmallDistances(obrebEwidencyjny.Geometria.Coordinates);

                    if (malePowierzchnie.Count > 0)
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(36), obrebEwidencyjny, "Geometria", malePowierzchnie.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_14 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_37(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    foreach (var pierścień in ST_DumpRings(obrebEwidencyjny.Geometria))
                    {
                        // Each ring is passed alone to IsHoleInside, and each ring for which it
                        // returns true gives one entry.
                        if (pierścień != null && IsHoleInside(pierścień))
                        {
                            DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(37), obrebEwidencyjny, "Geometria", pierścień.ToWKT()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_15 => EGB_ObrebEwidencyjny.Geometria typu MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_38(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    bool bledna = false;
                    // The scan stops at the first coordinate for which Prec returns more than 2.
                    // One entry holding the WKT of the whole geometry is then added, however many
                    // coordinates go past that limit.
                    foreach (SytaVio.GML.Geometry.DirectPosition cords in obrebEwidencyjny.Geometria.Coordinates)
                    {
                        if (Prec(cords) > 2)
                        {
                            bledna = true;
                            break;
                        }
                    }

                    if (bledna)
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(38), obrebEwidencyjny, "Geometria", obrebEwidencyjny.Geometria.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_16 => EGB_ObrebEwidencyjny.Geometria
        /// MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty 
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_39(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    // The coordinate test is done for the whole district at once, so a false
                    // result gives one entry with the full geometry's WKT.
                    if (!WspWUkl2000(obrebEwidencyjny))
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(39), obrebEwidencyjny, "Geometria", obrebEwidencyjny.Geometria.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_17 => EGB_ObrebEwidencyjny.Geometria
        /// MultiPolygon (dodatkowy),
        /// obiekt typu MultiSurfaceProperty 
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_40(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.Geometria != null)
                {
                    // Same shape as check 39, with the zone-specific test WspWeWlasStrefieUkl2000
                    // in place of the general coordinate test.
                    if (!WspWeWlasStrefieUkl2000(obrebEwidencyjny))
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(40), obrebEwidencyjny, "Geometria", obrebEwidencyjny.Geometria.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_18 => EGB_ObrebEwidencyjny.idObrebu typu CharacterString (wymagany)
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_41(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                // A null identifier becomes the empty string, which has length 0 and is always
                // reported.
                string idObrebu = obrebEwidencyjny.IdObrebu ?? "";

                // The pattern matches any character other than a digit, underscore or dot. So the
                // identifier must be exactly 13 characters from that set: "146501_1.0001" passes,
                // while "146501_1.000A" (a letter) or "146501_1.001" (12 characters) is reported.
                string pattern = @"[^0-9_.]";
                if (idObrebu.Length != 13 || Regex.IsMatch(idObrebu, pattern))
                {
                    DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(41), obrebEwidencyjny, "IdObrebu", idObrebu));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
            }
            return bledy;
        }

        /// <summary>
        /// EO_19 => EGB_ObrebEwidencyjny.inspireId typu Identifier (dodatkowy),
        /// IdObrebu dla tego samego inspireId jest 
        /// zawsze taka sama.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_42(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();

            // Maps each local INSPIRE identifier to the district identifier seen first with it.
            // The order in which obreby.Values is enumerated decides which district sets the
            // reference value.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.IdIIP != null)
                {
                    string idObreb = obrebEwidencyjny.IdObrebu ?? "";
                    // Null values become empty strings, so all districts whose local identifier is
                    // null share one dictionary key and must also share an IdObrebu.
                    string idInspire = obrebEwidencyjny.IdIIP.LokalnyId ?? "";

                    if (!dict.ContainsKey(idInspire))
                    {
                        dict.Add(idInspire, idObreb);
                    }
                    else
                    {
                        // Only later districts that disagree are reported: for three districts
                        // with the same LokalnyId and IdObrebu values X, Y, X, only the second one
                        // (Y) gets an entry.
                        if (dict[idInspire] != idObreb)
                        {
                            DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                        new Blad(KatalogBledow.BladKatalogowy(42), obrebEwidencyjny, "idObrebu", idObreb));
                            MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
                        }
                    }
                }
            }
            return bledy;
        }

        /// <summary>
        /// EO_20 => EGB_ObrebEwidencyjny.idObrebu typu CharacterString (wymagany),
        /// idObrebu powinny być unikalne
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_43(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();

            HashSet<string> zbiorIdObrebów = new HashSet<string>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                // Archival districts are left out entirely, so an archival district may share an
                // identifier with a current one.
                if (!obrebEwidencyjny.Archiwalny)
                {
                    // A null identifier becomes the empty string, so two current districts that
                    // both lack an identifier count as duplicates.
                    string idObrebu = obrebEwidencyjny.IdObrebu ?? "";

                    // The first district with a given identifier is kept and every later one gets
                    // an entry: for identifiers A, B, A, A, the third and fourth districts are
                    // reported.
                    if (!zbiorIdObrebów.Contains(idObrebu))
                    {
                        zbiorIdObrebów.Add(idObrebu);
                    }
                    else
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                                    new Blad(KatalogBledow.BladKatalogowy(43), obrebEwidencyjny, "idObrebu", idObrebu));
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
                    }
                }
            }
            return bledy;
        }

        /// <summary>
        /// EO_21 => EGB_ObrebEwidencyjny.idObrebu typu CharacterString (wymagany),
        /// idObrebu musi posiadać prefix jednostki ewidencyjnej
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_44(bool addErrors = true)
        {
            int count = obreby.Count;
            int iter = 1;

            List<Blad> bledy = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny obrebEwidencyjny in obreby.Values)
            {
                if (obrebEwidencyjny.LokalizacjaObrebu != null)
                {
                    // The unit's identifier is the prefix the district identifier must start with.
                    // Districts without a linked unit are skipped, and no progress is reported for
                    // them.
                    string idjr = obrebEwidencyjny.LokalizacjaObrebu.IdJednostkiEwid ?? "";
                    string idObrebu = obrebEwidencyjny.IdObrebu ?? "";

                    // For unit "146501_1", "146501_1.0001" passes and "146502_1.0001" is reported.
                    // An empty unit identifier, for example when it is null, is a prefix of every
                    // string, so the check then always passes. The string overload of StartsWith
                    // compares using the current culture.
                    if (!idObrebu.StartsWith(idjr))
                    {
                        DopiszBlad(bledy, obrebEwidencyjny, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(44), obrebEwidencyjny, "idObrebu", idObrebu));
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obrebEwidencyjny.Id, iter++, count));
                }
            }
            return bledy;
        }

        /// <summary>
        /// EO_22 => EGB_ObrebEwidencyjny.nazwaWlasna typu CharacterString (dodatkowy)
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns>Metoda zwraca listę błędów</returns>
        public List<Blad> MJEGiB_45(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            // Same as the other manual checks, except the entry names the nazwaWlasna attribute.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(45), null, "nazwaWlasna", "")
            {
                WagaBledu = WagaBledu.KontrolaManualna,
                Uwagi = "Nie wykonano - kontrola manualna"
            });
            return bledy;
        }

        #endregion Atrybuty EGB_ObrębEwidencyjny
    }
}
