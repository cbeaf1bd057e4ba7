/*
 * Runs numbered data-quality checks over building blocks (blokiBudynkow) and objects permanently
 * attached to buildings (obiektyTrwaleZwiazane). Each method walks the values of one of those
 * collections, applies its rule, and hands every failure to DopiszBlad with the matching
 * KatalogBledow entry and its own addErrors flag. It returns the local list that DopiszBlad fills.
 * The geometric rules read NetTopologySuite geometries from ntsBlokiBudynku, ntsBudynki and
 * ntsObiektyTrwaleZwiazane by feature Id, and find neighbours through spatialIndexEGiB, so those
 * structures must already hold entries for the features being tested. After every feature, whether
 * it was checked or skipped, MJNoticeForProcedure reports the position within the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Test 254: Ogólny test sprawdzający, czy wszystkie współrzędne geometrii obiektu EGB_BlokBudynku znajdują się w wewnętrznym układzie odniesienia 2000.
        /// </summary>
        public List<Blad> MJEGiB_254(bool addErrors = true)
        {
            // max is the number of building blocks. The progress events below report num from 1 up
            // to max, one per block, including blocks that the check skips.
            var max = blokiBudynkow.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_BlokBudynku feature in blokiBudynkow.Values)
            {
                // Blocks without geometry are neither checked nor reported. WspWUkl2000 decides
                // the coordinate rule for the whole feature, so a failing block yields a single
                // error that carries its entire geometry as WKT.
                if (feature.Geometria != null && !WspWUkl2000(feature))
                {
                    DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(254), feature, "Geometria", feature.Geometria.ToWKT()));
                }

                // num++ passes the current position before incrementing, so the first event
                // carries 1 and the last carries max. The null-conditional call simply does
                // nothing when no handler is attached.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 255: Ogólny test sprawdzający, czy wszystkie współrzędne geometrii obiektu EGB_BlokBudynku znajdują się w granicach wewnętrznego obszaru odniesienia 2000.
        /// </summary>
        public List<Blad> MJEGiB_255(bool addErrors = true)
        {
            var max = blokiBudynkow.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_BlokBudynku feature in blokiBudynkow.Values)
            {
                // This differs from test 254 only in the helper, WspWeWlasStrefieUkl2000, and in
                // the catalogue number. Blocks with null geometry are again skipped.
                if (feature.Geometria != null && !WspWeWlasStrefieUkl2000(feature))
                {
                    DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(255), feature, "Geometria", feature.Geometria.ToWKT()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 256: Badanie, czy pole BudynekZBlokiemBudynku w obiekcie EGB_BlokBudynku jest wypełnione i zawiera identyfikator aktualnej wersji obiektu.
        /// </summary>
        public List<Blad> MJEGiB_256(bool addErrors = true)
        {
            var max = blokiBudynkow.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_BlokBudynku feature in blokiBudynkow.Values)
            {
                // Archival blocks are skipped entirely, so only current versions must point to a
                // current building.
                if (!feature.Archiwalny)
                {
                    // A missing link is reported with the value "brak", while a link to an
                    // archival building is reported with that building's Id. This lets the two
                    // cases be told apart in the error value.
                    if (feature.BudynekZWyodrebnionymBlokiemBudynku == null)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(256), feature, "BudynekZWyodrebnionymBlokiemBudynku", "brak"));
                    }
                    else if (feature.BudynekZWyodrebnionymBlokiemBudynku.Archiwalny)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(256), feature, "BudynekZWyodrebnionymBlokiemBudynku", feature.BudynekZWyodrebnionymBlokiemBudynku.Id));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 257: Badanie, czy geometria typu 2D w obiekcie EGB_BlokBudynku powstała w wyniku przecięcia geometrii budynku i m.in. tego obiektu.
        /// </summary>
        public List<Blad> MJEGiB_257(bool addErrors = true)
        {
            var max = blokiBudynkow.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_BlokBudynku feature in blokiBudynkow.Values)
            {
                // Blocks without a linked building are skipped here, because test 256 already
                // reports that missing link.
                if (feature.BudynekZWyodrebnionymBlokiemBudynku != null)
                {
                    // Both geometries come from the prepared NTS dictionaries, keyed by the
                    // block's Id and the building's Id. The casts expect a block stored as a
                    // Polygon and a building stored as a MultiPolygon, and any other stored type
                    // throws InvalidCastException.
                    NetTopologySuite.Geometries.Polygon ntsBlokGeom = (NetTopologySuite.Geometries.Polygon)ntsBlokiBudynku[feature.Id];
                    NetTopologySuite.Geometries.MultiPolygon ntsBudynekGeom = (NetTopologySuite.Geometries.MultiPolygon)ntsBudynki[feature.BudynekZWyodrebnionymBlokiemBudynku.Id];
                    // A block passes when the building contains it (a shared boundary is allowed)
                    // or when the two only touch along their boundaries. Any other relation is
                    // reported, including a block lying completely apart from its building and a
                    // block crossing the building outline.
                    if (ntsBlokGeom != null && ntsBudynekGeom != null && !ntsBudynekGeom.Contains(ntsBlokGeom) && !ntsBlokGeom.Touches(ntsBudynekGeom))
                    {
                        // Null ids become empty strings so the remark can always be formatted. For
                        // example, block "B1" whose building has a null IdBudynku gives "blok
                        // budynku: B1, budynek: ".
                        var bId = feature.Id ?? "";
                        var buId = feature.BudynekZWyodrebnionymBlokiemBudynku.IdBudynku ?? "";
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(257), feature, "BudynekZWyodrebnionymBlokiemBudynku", bId) { Uwagi = string.Format("blok budynku: {0}, budynek: {1}", bId, buId) });
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 258: Badanie, czy geometria obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem nie nachodzi na geometrię innego obiektu tego typu.
        /// </summary>
        public List<Blad> MJEGiB_258(bool addErrors = true)
        {
            // The collection size is taken once before the loop and used as the total in every
            // progress event of this test.
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null)
                {
                    // lst collects every same-class object whose bounding box meets this object's
                    // envelope. The index match is only approximate, so the exact predicate
                    // further down is still needed.
                    var lst = new List<EGB_ObiektTrwaleZwiazanyZBudynkiem>();
                    var geom = ntsObiektyTrwaleZwiazane[feature.Id];
                    if (geom != null)
                    {
                        // The UserData filter keeps only attached objects, because the shared
                        // index also holds other feature classes; test 259 reads buildings from
                        // the same index.
                        foreach (var it in spatialIndexEGiB.Query(geom.EnvelopeInternal).Where(x => x.UserData is EGB_ObiektTrwaleZwiazanyZBudynkiem))
                        {
                            var f1 = (EGB_ObiektTrwaleZwiazanyZBudynkiem)it.UserData;
                            lst.Add(f1);
                        }                    

                        foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature2 in lst)
                        {
                            var geom2 = ntsObiektyTrwaleZwiazane[feature2.Id];
                            if (geom != null && geom2 != null)
                            {
                                // The candidate list includes the object itself, and the Equals
                                // check excludes it along with any other object of equal geometry,
                                // which test 260 handles instead. Overlaps holds only when the
                                // interiors share area and each also has area outside the other.
                                // An object lying fully inside another, or merely touching it, is
                                // therefore not reported here.
                                if (!geom.Equals(geom2) && geom.Overlaps(geom2))
                                {
                                    // One error is added per overlapping neighbour, so an object
                                    // overlapping two others reaches DopiszBlad twice. Each member
                                    // of an overlapping pair also reports from its own pass.
                                    DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(258), feature, "Geometria", geom.AsText()));
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 259: Badanie, czy geometria typu 2D w obiekcie EGB_ObiektTrwaleZwiazanyZBudynkiem nie nachodzi na geometrię EGB_Budynek.
        /// </summary>
        public List<Blad> MJEGiB_259(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null)
                {
                    var lst = new List<EGB_Budynek>();
                    var geom = ntsObiektyTrwaleZwiazane[feature.Id];
                    if (geom != null)
                    {
                        // Building candidates come from the same index, filtered to EGB_Budynek.
                        // Each building's exact geometry is then read from ntsBudynki by its Id.
                        foreach (var it in spatialIndexEGiB.Query(geom.EnvelopeInternal).Where(x => x.UserData is EGB_Budynek))
                        {
                            var f1 = (EGB_Budynek)it.UserData;
                            lst.Add(f1);
                        }                    

                        foreach (EGB_Budynek feature2 in lst)
                        {
                            var geom2 = ntsBudynki[feature2.Id];
                            if (geom != null && geom2 != null)
                            {
                                // No self-exclusion is needed because the two geometries belong to
                                // different classes. As in test 258, containment and mere touching
                                // are not Overlaps cases, and each overlapped building adds its
                                // own error.
                                if (geom.Overlaps(geom2))
                                {
                                    DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(259), feature, "Geometria", geom.AsText()));
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 260: Badanie, czy geometrie obiektów EGB_ObiektTrwaleZwiazanyZBudynkiem nie nakładają się na geometrie innego obiektu tego typu.
        /// </summary>
        public List<Blad> MJEGiB_260(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null)
                {
                    var lst = new List<EGB_ObiektTrwaleZwiazanyZBudynkiem>();
                    var geom = ntsObiektyTrwaleZwiazane[feature.Id];
                    if (geom != null)
                    {
                        foreach (var it in spatialIndexEGiB.Query(geom.EnvelopeInternal).Where(x => x.UserData is EGB_ObiektTrwaleZwiazanyZBudynkiem))
                        {
                            var f1 = (EGB_ObiektTrwaleZwiazanyZBudynkiem)it.UserData;
                            // Self is excluded by Id rather than by geometry, so only other
                            // objects can count as duplicates of this one.
                            if (f1.Id != feature.Id)
                            {
                                lst.Add(f1);
                            }
                        }

                        // tmp counts other objects with a geometrically equal shape. An error is
                        // raised as soon as the first duplicate is found.
                        var tmp = 0;
                        foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature2 in lst)
                        {
                            var geom2 = ntsObiektyTrwaleZwiazane[feature2.Id];
                            if (geom != null && geom2 != null)
                            {
                                if (geom.Equals(geom2))
                                {
                                    tmp++;
                                    if (tmp > 0)
                                    {
                                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(260), feature, "Geometria", geom.AsText()));
                                        // The break limits each object to one error however many
                                        // duplicates exist. Both members of a duplicate pair still
                                        // report from their own passes.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 261: POLE/LINIA GEOMETRII OBIEKTU: Badanie, czy geometria pierścienia geometrii 2D w obiekcie EGB_ObiektTrwaleZwiazanyZBudynkiem nie przecina się.
        /// </summary>
        public List<Blad> MJEGiB_261(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                // Only GML surfaces go through the ring check; points, lines and other types are
                // skipped.
                if (feature.Geometria != null && feature.Geometria is GM_Surface)
                {
                    // ST_DumpRings splits the surface into separate rings, and each ring is tested
                    // on its own. A surface with two self-intersecting rings therefore yields two
                    // errors, each carrying that ring's WKT.
                    var l = ST_DumpRings((GM_Surface)feature.Geometria);
                    foreach(var it in l)
                    {
                        if (it != null && IsSelfIntersects(it))
                        {
                            DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(261), feature, "Geometria", it.ToWKT()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 262: Badanie, czy geometria obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem zawiera duplikaty punktów.
        /// </summary>
        public List<Blad> MJEGiB_262(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null)
                {
                    // This works on the full coordinate list of any geometry type, not only
                    // surfaces. One error per object lists every duplicated position the helper
                    // returns.
                    DirectPositionList duplicates = FindVerticeDupliactes(feature.Geometria.Coordinates);
                    if (duplicates.Count > 0)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(262), feature, "Geometria", duplicates.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 263: Badanie, czy geometria pierścienia obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem nie przecina się (w liniach z wieloma punktami).
        /// </summary>
        public List<Blad> MJEGiB_263(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null && feature.Geometria is GM_Surface)
                {
                    var l = ST_DumpRings((GM_Surface)feature.Geometria);
                    foreach (var it in l)
                    {
                        // This follows the same ring-by-ring pattern as test 261, but uses
                        // IsSelfOverlaps as the predicate. Null entries in the ring dump are
                        // skipped.
                        if (it != null && IsSelfOverlaps(it))
                        {
                            DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(263), feature, "Geometria", it.ToWKT()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 264: Badanie, czy geometria pierścienia obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem zawiera kąty mniejsze niż 30 stopni.
        /// </summary>
        public List<Blad> MJEGiB_264(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null && feature.Geometria is GM_Surface)
                {
                    // All rings of the surface are passed to FindSmallAngles together, so one
                    // object gives at most one error, and its value lists every flagged vertex.
                    DirectPositionList smallAngles = FindSmallAngles(ST_DumpRings((GM_Surface)feature.Geometria));
                    if (smallAngles.Count > 0)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(264), feature, "Geometria", smallAngles.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 265: POLE/OBWIEDNIA GEOMETRII OBIEKTU: Badanie, czy powierzchnia w obiekcie EGB_ObiektTrwaleZwiazanyZBudynkiem jest większa niż 0.0001 m2.
        /// </summary>
        public List<Blad> MJEGiB_265(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null)
                {
                    // Area is measured on the NTS geometry, not on the GML one. Point and line
                    // geometries therefore have area 0.
                    var geom = ntsObiektyTrwaleZwiazane[feature.Id];
                    if (geom != null)
                    {
                        var a = geom.Area;
                        // A zero area is skipped rather than reported, so only non-zero areas
                        // below the minimum fail. With MinimalnaPowierzchnia set to 0.0001, an
                        // area of 0.00005 fails, while 0.0001 and 0 both pass; the measured area
                        // goes into the error value.
                        if (a != 0)
                        {
                            if (a < mjParams.MinimalnaPowierzchnia)
                            {
                                DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(265), feature, "Geometria", a.ToString()));
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 266: POLE GEOMETRII OBIEKTU: Badanie, czy geometria obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem zawiera
        /// odcinki krótsze niż 0.09 m.
        /// </summary>
        public List<Blad> MJEGiB_266(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null)
                {
                    // This runs on the full coordinate list of any geometry type. One error per
                    // object carries every position that FindSmallDistances returns.
                    DirectPositionList sharpPoints = FindSmallDistances(feature.Geometria.Coordinates);
                    if (sharpPoints.Count > 0)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(266), feature, "Geometria", sharpPoints.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 267: Badanie, czy geometria pierścienia wewnętrznego w geometrii 2D obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem nie
        /// znajduje się całkowicie wewnątrz geometrii pierścienia zewnętrznego.
        /// </summary>
        public List<Blad> MJEGiB_267(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null && feature.Geometria is GM_Surface)
                {
                    var l = ST_DumpRings((GM_Surface)feature.Geometria);
                    foreach(var it in l)
                    {
                        // Each ring of the surface is tested separately with IsHoleInside, so one
                        // object can produce several errors, one per flagged ring.
                        if (it != null && IsHoleInside(it))
                        {
                            DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(267), feature, "Geometria", it.ToWKT()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 268: Ogólny test sprawdzający, czy wszystkie współrzędne geometrii obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem mają dokładność do drugiego miejsca po przecinku.
        /// </summary>
        public List<Blad> MJEGiB_268(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                if (feature.Geometria != null)
                {
                    var error = false;
                    // Scanning stops at the first coordinate whose Prec exceeds 2, since one error
                    // per object is enough. For example, a Prec of 3 on any coordinate triggers
                    // the report, and the whole geometry goes into the error value.
                    foreach (var it in feature.Geometria.Coordinates)
                    {
                        if (Prec(it) > 2)
                        {
                            error = true;
                            break;
                        }
                    }

                    if (error)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(268), feature, "Geometria", feature.Geometria.ToWKT()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 269: Ogólny test sprawdzający, czy wszystkie współrzędne geometrii obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem znajdują
        /// się w wewnętrznym układzie odniesienia 2000.
        /// </summary>
        public List<Blad> MJEGiB_269(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                // This is the test 254 rule applied to attached objects. Null geometry is skipped,
                // and a failure yields one error with the full WKT.
                if (feature.Geometria != null && !WspWUkl2000(feature))
                {
                    DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(269), feature, "Geometria", feature.Geometria.ToWKT()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 270: Ogólny test sprawdzający, czy wszystkie współrzędne geometrii obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem
        /// znajdują się w granicach wewnętrznego obszaru odniesienia 2000.
        /// </summary>
        public List<Blad> MJEGiB_270(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                // This is the test 255 rule applied to attached objects, using the same helper and
                // the same skip on null geometry.
                if (feature.Geometria != null && !WspWeWlasStrefieUkl2000(feature))
                {
                    DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(270), feature, "Geometria", feature.Geometria.ToWKT()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 271: Badanie, czy geometria obiektu EGB_ObiektTrwaleZwiazanyZBudynkiem jest typu 2D lub PUNKT.
        /// </summary>
        public List<Blad> MJEGiB_271(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                // Only GML surfaces and SytaVio points are accepted. Any other type is reported,
                // including lines and multi-part geometries.
                if (feature.Geometria != null && 
                    !(feature.Geometria is GM_Surface) &&
                    !(feature.Geometria is SytaVio.GML.Geometry.Point))
                {
                    DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(271), feature, "Geometria", feature.Geometria.ToWKT()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 272: Badanie, czy geometria EGB_PoliliniaKierunkowa jest wypełniona w przypadku, gdy RodzajObiektuZwiazanegoZBudynkiem w obiekcie EGB_ObiektTrwaleZwiazanyZBudynkiem ma wartość:
        /// schody zewnętrzne lub podjazd.
        /// </summary>
        public List<Blad> MJEGiB_272(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                // Only outdoor stairs and driveways need a directional polyline; other kinds pass
                // whatever PoliliniaKierunkowa holds. Archival status is not checked here, so
                // archival objects of these two kinds are tested as well.
                if (feature.RodzajObiektuZwiazanegoZBudynkiem == EGB_RodzajObiektuZwiazanegoZBudynkiem.SchodyZewnetrzne ||
                    feature.RodzajObiektuZwiazanegoZBudynkiem == EGB_RodzajObiektuZwiazanegoZBudynkiem.Podjazd)
                {
                    if (feature.PoliliniaKierunkowa == null)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(272), feature, "PoliliniaKierunkowa", "brak"));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }

        /// <summary>
        /// Test 273: Badanie, czy pole BudynekZElementamiTrwaleZwiazanymi w obiekcie EGB_ObiektTrwaleZwiazanyZBudynkiem jest wypełniony lub zawiera identyfikację aktualnej wersji obiektu.
        /// </summary>
        public List<Blad> MJEGiB_273(bool addErrors = true)
        {
            var max = obiektyTrwaleZwiazane.Count;
            var num = 1;
            var errors = new List<Blad>();
            foreach (EGB_ObiektTrwaleZwiazanyZBudynkiem feature in obiektyTrwaleZwiazane.Values)
            {
                // As in test 256, archival objects are skipped. A missing building link reports
                // "brak", and a link to an archival building reports that building's Id.
                if (!feature.Archiwalny)
                {
                    if (feature.BudynekZElementamiTrwaleZwiazanymi == null)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(273), feature, "BudynekZElementamiTrwaleZwiazanymi", "brak"));
                    }
                    else if (feature.BudynekZElementamiTrwaleZwiazanymi.Archiwalny)
                    {
                        DopiszBlad(errors, feature, addErrors, new Blad(KatalogBledow.BladKatalogowy(273), feature, "BudynekZElementamiTrwaleZwiazanymi", feature.BudynekZElementamiTrwaleZwiazanymi.Id));
                    }
                }

                // The progress event fires for every object, including archival ones that were
                // skipped, so the reported count always reaches max.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(feature.Id, num++, max));
            }

            return errors;
        }
    }
}
