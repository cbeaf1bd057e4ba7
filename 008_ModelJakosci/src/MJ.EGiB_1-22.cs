/*
 * Runs the numbered quality checks MJEGiB_1 to MJEGiB_22 over the jednostkiEwidencyjne collection.
 * Each check returns its own list of Blad entries, built with KatalogBledow.BladKatalogowy and the
 * check's number and passed through DopiszBlad together with the addErrors flag. Checks 1, 2, 12,
 * 19 and 20 examine no data and add one unit-less entry marked WagaBledu.brakOceny with a fixed
 * Uwagi text. The geometric checks read either the GML geometry on each unit or its
 * NetTopologySuite counterpart in ntsJednostkiEwidencyjne, and some also read spatialIndexEGiB or
 * ntsPunktyGraniczne, so those structures must be filled before the checks run. Most checks raise
 * MJNoticeForProcedure once per unit with a 1-based counter and the total count, so a listener can
 * follow progress.
 */
using System;
using System.Text.RegularExpressions;
using SytaVio.EGiB.DanePrzedmiotowe;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.GML.Geometry;
using Geometry = NetTopologySuite.Geometries.Geometry;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using Point = NetTopologySuite.Geometries.Point;
using MultiPolygon = NetTopologySuite.Geometries.MultiPolygon;
using SytaVio.EGiB.PunktGraniczny;
using System.Windows.Forms;
using LicenseManager;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Placeholder check that examines no data. Its one entry has a null unit and an empty
        /// attribute name and value, so it records the check itself rather than any object.
        /// </summary>
        public List<Blad> MJEGiB_1(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(1), null, "", "") { WagaBledu = WagaBledu.brakOceny, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Same placeholder pattern as MJEGiB_1, under catalogue number 2.
        /// </summary>
        public List<Blad> MJEGiB_2(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(2), null, "", "") { WagaBledu = WagaBledu.brakOceny, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Reports units whose polygon overlaps another unit's polygon. Candidates come from
        /// spatialIndexEGiB by bounding box, and the exact Overlaps predicate then decides, so
        /// neighbours that only share a bounding-box region are dropped.
        /// </summary>
        public List<Blad> MJEGiB_3(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    //Wielokąt w którym znaleziono przecięcie
                    List<EGB_JednostkaEwidencyjna> intersectingIdew = new List<EGB_JednostkaEwidencyjna>();

                    // The NetTopologySuite copy is looked up by Id, and the check reads this map
                    // as already filled for every unit that has GML geometry.
                    Geometry wielokatIdew = ntsJednostkiEwidencyjne[idew.Id];
                    if (wielokatIdew != null)
                    {
                        // The index can hold objects of other types, so only entries whose
                        // UserData is a unit are kept. The unit itself is among them, because its
                        // own envelope matches the query.
                        foreach (Geometry element in spatialIndexEGiB.Query(wielokatIdew.EnvelopeInternal).Where(x => x.UserData is EGB_JednostkaEwidencyjna))
                        {
                            EGB_JednostkaEwidencyjna idew_Local = (EGB_JednostkaEwidencyjna)element.UserData;
                            intersectingIdew.Add(idew_Local);
                        }

                        foreach (EGB_JednostkaEwidencyjna idewLocal in intersectingIdew)
                        {

                            Geometry wielokatIdewLocal = ntsJednostkiEwidencyjne[idewLocal.Id];

                            // The Equals test leaves out the unit itself. Overlaps is false when
                            // the polygons only touch or one lies wholly inside the other, so
                            // containment is not reported here. An error is added for each
                            // overlapping neighbour, so a unit overlapping two others yields two
                            // errors, and each pair is reported from both sides.
                            if (wielokatIdew != null && wielokatIdewLocal != null && !wielokatIdew.Equals(wielokatIdewLocal) && wielokatIdew.Overlaps(wielokatIdewLocal))
                            {
                                DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(3), idew, "Geometria", wielokatIdew.AsText()));
                            }
                        }
                    }
                }

                // The notice is raised after every unit, with or without geometry, so elemNum
                // reaches numElem on the last one.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Reports units whose geometry is topologically equal to another unit's: the same point
        /// set, even if the vertex order or starting vertex differs. The unit itself is excluded by
        /// Id when candidates are gathered, so EqualsTopologically never compares a unit with
        /// itself.
        /// </summary>
        public List<Blad> MJEGiB_4(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    //Wielokąt w którym znaleziono przecięcie
                    List<EGB_JednostkaEwidencyjna> intersectingIdew = new List<EGB_JednostkaEwidencyjna>();

                    Geometry wielokatIdew = ntsJednostkiEwidencyjne[idew.Id];
                    if (wielokatIdew != null)
                    {
                        foreach (Geometry element in spatialIndexEGiB.Query(wielokatIdew.EnvelopeInternal).Where(x => x.UserData is EGB_JednostkaEwidencyjna))
                        {
                            EGB_JednostkaEwidencyjna idew_Local = (EGB_JednostkaEwidencyjna)element.UserData;

                            if (idew_Local.Id != idew.Id)
                            {
                                intersectingIdew.Add(idew_Local);
                            }
                        }

                        int licznik = 0;

                        foreach (EGB_JednostkaEwidencyjna idewLocal in intersectingIdew)
                        {
                            Geometry wielokatIdewLocal = ntsJednostkiEwidencyjne[idewLocal.Id];

                            // Two units A and B with identical outlines each get one error,
                            // because each is visited in turn as idew.
                            if (wielokatIdew != null && wielokatIdewLocal != null && wielokatIdew.EqualsTopologically(wielokatIdewLocal))
                            {
                                licznik++;

                                // An error is reported as soon as one other unit matches.
                                // The break keeps it to one error per unit however many copies
                                // exist.
                                if (licznik > 0)
                                {
                                    DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(4), idew, "Geometria", wielokatIdew.AsText()));
                                    break;
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// ST_DumpRings supplies the rings of the GML geometry, and each ring that IsSelfIntersects
        /// flags is reported with that ring's WKT. Null entries are skipped, and a unit can yield
        /// several errors, one per flagged ring.
        /// </summary>
        public List<Blad> MJEGiB_5(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    foreach (LinearRing linearRing in ST_DumpRings(idew.Geometria))
                    {
                        if (linearRing != null && IsSelfIntersects(linearRing))
                        {
                            DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(5), idew, "Geometria", linearRing.ToWKT()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Gathers repeated vertices from every exterior and interior ring of every surface member
        /// into one list. A unit with any duplicates gets a single error whose value is the text of
        /// that whole list.
        /// </summary>
        public List<Blad> MJEGiB_6(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    DirectPositionList duplicates = new DirectPositionList();

                    foreach (SurfaceMember sm in idew.Geometria.SurfaceMembers)
                    {
                        // Each call sees the coordinates of one ring only, so a position shared by
                        // two different rings is not counted unless it repeats within one ring.
                        duplicates.AddRange(FindVerticeDupliactes(sm.Exterior.Coordinates));

                        foreach (Interior interior in sm.Interiors)
                        {
                            duplicates.AddRange(FindVerticeDupliactes(interior.Coordinates));
                        }
                    }

                    if (duplicates.Count > 0)
                    {
                        DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(6), idew, "Geometria", duplicates.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Same per-ring pattern as MJEGiB_5, with IsSelfOverlaps choosing the rings to report
        /// under catalogue number 7.
        /// </summary>
        public List<Blad> MJEGiB_7(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    foreach (LinearRing linearRing in ST_DumpRings(idew.Geometria))
                    {
                        if (linearRing != null && IsSelfOverlaps(linearRing))
                        {
                            DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(7), idew, "Geometria", linearRing.ToWKT()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// All rings of the unit go to FindSmallAngles in one call, and any returned nodes produce
        /// one error per unit that lists them all.
        /// </summary>
        public List<Blad> MJEGiB_8(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    DirectPositionList nodes = FindSmallAngles(ST_DumpRings(idew.Geometria));

                    if (nodes.Count > 0)
                    {
                        DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(8), idew, "Geometria", nodes.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Reports units whose planar area, taken from the NetTopologySuite geometry in squared
        /// coordinate units, is positive but below mjParams.MinimalnaPowierzchnia.
        /// </summary>
        public List<Blad> MJEGiB_9(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    Geometry wielokat = ntsJednostkiEwidencyjne[idew.Id];
                    if (wielokat != null)
                    {
                        double area = wielokat.Area;
                        // A zero area is skipped, so empty or degenerate polygons are not reported
                        // here. Example with MinimalnaPowierzchnia 1.0: an area of 0.4 gives an
                        // error, while areas of 0 and 1.0 do not.
                        if (area != 0 && area < mjParams.MinimalnaPowierzchnia)
                        {
                            // area.ToString() uses the current culture, so the decimal separator
                            // in the stored value follows the machine's settings.
                            DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(9), idew, "Geometria", area.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// FindSmallDistances gets the flat coordinate list of the whole geometry, so rings are not
        /// separated before the search. Any nodes it returns give one error per unit.
        /// </summary>
        public List<Blad> MJEGiB_10(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    DirectPositionList nodes = FindSmallDistances(idew.Geometria.Coordinates);

                    if (nodes.Count > 0)
                    {
                        DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(10), idew, "Geometria", nodes.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// The same per-ring pattern again, with IsHoleInside choosing the rings reported under
        /// number 11.
        /// </summary>
        public List<Blad> MJEGiB_11(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    foreach (LinearRing linearRing in ST_DumpRings(idew.Geometria))
                    {
                        if (linearRing != null && IsHoleInside(linearRing))
                        {
                            DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(11), idew, "Geometria", linearRing.ToWKT()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Placeholder for check 12, differing from MJEGiB_1 only in its number and Uwagi text.
        /// </summary>
        public List<Blad> MJEGiB_12(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(12), null, "", "") { WagaBledu = WagaBledu.brakOceny, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return bledy;
        }

        /// <summary>
        /// Units with geometry for which WspWUkl2000 returns false are reported with the full
        /// geometry WKT. Units without geometry are not tested.
        /// </summary>
        public List<Blad> MJEGiB_13(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null && !WspWUkl2000(idew))
                {
                    DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(13), idew, "Geometria", idew.Geometria.ToWKT()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Coordinates are scanned until Prec returns more than 2 for one of them. The break stops
        /// at the first such vertex, so a unit gets at most one error, and that error carries the
        /// whole geometry rather than the offending coordinate.
        /// </summary>
        public List<Blad> MJEGiB_14(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null)
                {
                    bool err = false;

                    foreach (DirectPosition dp in idew.Geometria.Coordinates)
                    {
                        if (Prec(dp) > 2)
                        {
                            err = true;
                            break;
                        }
                    }

                    if (err)
                    {
                        DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(14), idew, "Geometria", idew.Geometria.ToWKT()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Same shape as MJEGiB_13, with WspWeWlasStrefieUkl2000 as the test under number 15.
        /// </summary>
        public List<Blad> MJEGiB_15(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.Geometria != null && !WspWeWlasStrefieUkl2000(idew))
                {
                    DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(15), idew, "Geometria", idew.Geometria.ToWKT()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Validates the IdJednostkiEwid text on every unit, including archival units and units
        /// without geometry.
        /// </summary>
        public List<Blad> MJEGiB_16(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                // A null id becomes the empty string, which has length 0 and is therefore reported
                // with an empty value.
                string idJednostkiEwid = idew.IdJednostkiEwid ?? "";

                // The pattern matches any character other than a digit or underscore, so the id
                // must be exactly 8 characters drawn from 0-9 and _. Example: "123456_1" passes,
                // "12345_1" fails on length, and "12345A_1" fails on the pattern.
                String pattern = @"[^0-9_]";
                if (idJednostkiEwid.Length != 8 || Regex.IsMatch(idJednostkiEwid, pattern))
                {
                    DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(16), idew, "IdJednostkiEwid", idJednostkiEwid));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Reports non-archival units whose IdJednostkiEwid has already been seen. The first holder
        /// of an id is accepted and each later one produces an error, so three units sharing an id
        /// give two errors. Which unit counts as first follows the enumeration order of
        /// jednostkiEwidencyjne.Values.
        /// </summary>
        public List<Blad> MJEGiB_17(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();
            HashSet<String> setIdJednostkiEwid = new HashSet<String>(); ;

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (!idew.Archiwalny)
                {
                    // Null and empty ids map to the same key, so two units that both lack an id
                    // count as duplicates of each other.
                    string idJednostkiEwid = idew.IdJednostkiEwid ?? "";

                    if (!setIdJednostkiEwid.Contains(idJednostkiEwid))
                    {
                        setIdJednostkiEwid.Add(idJednostkiEwid);
                    }
                    else
                    {
                        DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(17), idew, "idJednostkiEwid", idJednostkiEwid));
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
                    }
                }
            }

            return bledy;
        }

        /// <summary>
        /// Checks that each IdIIP.LokalnyId is tied to one IdJednostkiEwid. The first unit seen
        /// with a given LokalnyId fixes its id in the dictionary, and later units with the same
        /// LokalnyId but a different id are reported. Example: A(x,"1"), B(x,"2"), C(x,"1") in that
        /// order reports only B. Archival units are included, and units with a null IdIIP are
        /// skipped.
        /// </summary>
        public List<Blad> MJEGiB_18(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();
            Dictionary<String, String> idLokalne_idJe = new Dictionary<string, string>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.IdIIP != null)
                {
                    string idJednostkiEwid = idew.IdJednostkiEwid ?? "";
                    // A null LokalnyId and a null IdJednostkiEwid both become empty strings, so
                    // units lacking them are grouped under the same key.
                    string idLokalne = idew.IdIIP.LokalnyId ?? "";

                    if (!idLokalne_idJe.ContainsKey(idLokalne))
                    {
                        idLokalne_idJe.Add(idLokalne, idJednostkiEwid);
                    }
                    else if (idLokalne_idJe[idLokalne] != idJednostkiEwid)
                    {
                        {
                            DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(18), idew, "idJednostkiEwid", idJednostkiEwid));
                            MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
                        }
                    }
                }
            }
            return bledy;
        }

        /// <summary>
        /// Placeholder for check 19, with the same Uwagi text as check 12.
        /// </summary>
        public List<Blad> MJEGiB_19(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(19), null, "", "") { WagaBledu = WagaBledu.brakOceny, Uwagi = "Nie wykonano - kontrola zewnętrzna" });
            return bledy;
        }

        /// <summary>
        /// Placeholder for check 20; it is the only placeholder that names an attribute,
        /// nazwaWlasna, in its entry.
        /// </summary>
        public List<Blad> MJEGiB_20(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(20), null, "nazwaWlasna", "") { WagaBledu = WagaBledu.brakOceny, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Checks the boundary point references of non-archival units: their number, null entries
        /// and archival points.
        /// </summary>
        public List<Blad> MJEGiB_21(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (!idew.Archiwalny)
                {
                    // A null list, or one with fewer than three entries, gives a single error with
                    // value "brak" and skips the per-point checks. Null entries count toward the
                    // three, so three null points that all have nil reasons pass.
                    if (idew.PunktGranicyJednostkiEwidencyjnej == null || idew.PunktGranicyJednostkiEwidencyjnej.Count < 3)
                    {
                        DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(21), idew, "PunktGranicyJednostkiEwidencyjnej", "brak"));
                    }
                    else
                    {
                        // Every entry in the boundary point list is examined.
                        for (int i = 0; i < idew.PunktGranicyJednostkiEwidencyjnej.Count; i++)
                        {
                            EGB_PunktGraniczny punktGraniczny = idew.PunktGranicyJednostkiEwidencyjnej[i];
                            NilReason? reason = null;
                            // The nil-reason list may be shorter than the point list. Past its
                            // end, reason stays null, so a null point there is reported.
                            if (idew.PunktGranicyJednostkiEwidencyjnej_nilReason.Count > i)
                            {
                                reason = idew.PunktGranicyJednostkiEwidencyjnej_nilReason[i];
                            }

                            // A null point is accepted only when a nil reason is recorded at the
                            // same index; otherwise it is reported with "brak".
                            if (punktGraniczny == null)
                            {
                                if (!reason.HasValue)
                                {
                                    DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(21), idew, "PunktGranicyJednostkiEwidencyjnej", "brak"));
                                }
                            }
                            else
                            {
                                // A referenced point that is itself archival is reported with its
                                // Id, one error per such point.
                                if (punktGraniczny.Archiwalny)
                                {
                                    DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(21), idew, "PunktGranicyJednostkiEwidencyjnej", punktGraniczny.Id));
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

        /// <summary>
        /// Reports boundary points whose NetTopologySuite geometry does not touch the unit's
        /// polygon. Touches is true only when the point lies on the polygon's boundary, so a point
        /// strictly inside or outside the unit gets an error, with its coordinates written into
        /// Uwagi. Archival units and points are not filtered here.
        /// </summary>
        public List<Blad> MJEGiB_22(bool addErrors = true)
        {
            int numElem = jednostkiEwidencyjne.Count;
            int elemNum = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_JednostkaEwidencyjna idew in jednostkiEwidencyjne.Values)
            {
                if (idew.PunktGranicyJednostkiEwidencyjnej != null && idew.PunktGranicyJednostkiEwidencyjnej.Count > 0)
                {
                    foreach (EGB_PunktGraniczny punktGraniczny in idew.PunktGranicyJednostkiEwidencyjnej)
                    {
                        if (punktGraniczny != null)
                        {
                            // The casts require the stored unit geometry to be a MultiPolygon and
                            // the point geometry a Point; any other type throws
                            // InvalidCastException. A null entry passes the cast and is then
                            // skipped. Both maps are read as already filled for these Ids.
                            MultiPolygon wielokatIdew = (MultiPolygon)ntsJednostkiEwidencyjne[idew.Id];
                            Point punktGranicznyGeometria = (Point)ntsPunktyGraniczne[punktGraniczny.Id];

                            if (wielokatIdew != null && punktGranicznyGeometria != null && punktGranicznyGeometria != null && wielokatIdew != null)
                            {
                                if (!punktGranicznyGeometria.Touches(wielokatIdew))
                                {
                                    DopiszBlad(bledy, idew, addErrors, new Blad(KatalogBledow.BladKatalogowy(22), idew, "PunktGranicyJednostkiEwidencyjnej", punktGraniczny.Id)
                                    {
                                        Uwagi = string.Format("współrzędne punktu granicznego: {0}", punktGranicznyGeometria.AsText())
                                    });
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(idew.Id, elemNum++, numElem));
            }

            return bledy;
        }

    }
}
