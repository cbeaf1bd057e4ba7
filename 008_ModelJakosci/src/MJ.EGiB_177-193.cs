/*
 * Runs numbered data-quality checks on the EGiB land-use (klasouzytki) and building (budynki)
 * collections, one method per check, and returns the problems found as a list of Blad. Most checks
 * walk their collection once, test each object, and hand any problem to DopiszBlad together with
 * the addErrors flag. After each object they raise MJNoticeForProcedure with a 1-based counter and
 * the collection size, so listeners can show progress. Checks 180 and 181 examine no data. The
 * building geometry checks read the shared ntsBudynki map by building Id and query
 * spatialIndexEGiB, so both must be filled before those checks run.
 */
using NetTopologySuite.Geometries;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region Warstwa EGiB - klasouzytki

        public List<Blad> MJEGiB_177(bool addErrors = true)
        {
            int countAll = klasouzytki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 177.
            foreach (EGB_Klasouzytek k in klasouzytki.Values)
            {
                // If the designation is null, or any one of OFU, OZU and OZK is null, the object
                // is skipped without an error, but progress is still reported below.
                if (k.OznaczenieKlasouzytku != null)
                    if (k.OznaczenieKlasouzytku.OFU != null && k.OznaczenieKlasouzytku.OZU != null && k.OznaczenieKlasouzytku.OZK != null)
                    {
                        // These nullables can't be null here because of the test above, so the
                        // .Value calls used to build Uwagi cannot throw.
                        EGB_OFU? ofu = k.OznaczenieKlasouzytku.OFU;
                        EGB_OZU? ozu = k.OznaczenieKlasouzytku.OZU;
                        EGB_OZK? ozk = k.OznaczenieKlasouzytku.OZK;

                        // The left part lists allowed OFU values for each of the four OZU values
                        // S, R, Ls and Lz. Any other OZU, or an OFU outside its group, makes the
                        // whole condition false, so no class check is done for it.
                        if (((ozu == EGB_OZU.S && (ofu == EGB_OFU.S || ofu == EGB_OFU.Br || ofu == EGB_OFU.Wsr || ofu == EGB_OFU.W ||
                                ofu == EGB_OFU.Lzr || ofu == EGB_OFU.N || ofu == EGB_OFU.ES || ofu == EGB_OFU.EN || ofu == EGB_OFU.EW)) ||
                            (ozu == EGB_OZU.R && (ofu == EGB_OFU.R || ofu == EGB_OFU.Br || ofu == EGB_OFU.Wsr || ofu == EGB_OFU.W ||
                                ofu == EGB_OFU.Lzr || ofu == EGB_OFU.N || ofu == EGB_OFU.ER || ofu == EGB_OFU.EN || ofu == EGB_OFU.EW)) ||
                            (ozu == EGB_OZU.Ls && (ofu == EGB_OFU.Ls || ofu == EGB_OFU.ELs)) ||
                            (ozu == EGB_OZU.Lz && (ofu == EGB_OFU.Lz || ofu == EGB_OFU.ELz))) &&
                            ozk != EGB_OZK.I && ozk != EGB_OZK.II && ozk != EGB_OZK.III &&
                            ozk != EGB_OZK.IV && ozk != EGB_OZK.V && ozk != EGB_OZK.VI)
                            DopiszBlad(bledy, k, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(177), k, "OZK", ozk.ToString())
                                {
                                    Uwagi = $"ofu: {Dictionaries.GetValue(ofu.Value)}, ozu: {Dictionaries.GetValue(ozu.Value)}, ozk: {ozk}"
                                });
                    }

                // Because i starts at 1 and is incremented after use, the last event carries i
                // equal to countAll.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(k.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 178 reports each land-use object whose registered area is given in a unit other
        /// than square metres. Objects with no area are skipped.
        /// </summary>
        public List<Blad> MJEGiB_178(bool addErrors = true)
        {
            // zakładam, że klasouzytki, dla ktorych powierzchnia nie występuje, nie są rejestrowane w ewidencji

            int countAll = klasouzytki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 178.
            foreach (EGB_Klasouzytek k in klasouzytki.Values)
            {
                // The error stores the numeric value, and Uwagi records both the value and its
                // unit so the wrong unit can be seen in the report.
                Area pow = k.PowierzchniaEwidencyjnaKlasouzytku;
                if (pow != null)
                    if (pow.Uom != SytaVio.UOM.m2)
                        DopiszBlad(bledy, k, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(178), k, "PowierzchniaEwidencyjnaKlasouzytku", pow.Value.ToString())
                            {
                                Uwagi = $"pow: {pow.Value}, jednostka: {pow.Uom}"
                            });

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(k.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 179 compares the precision of the land-use area with the area precision of the
        /// parcel that links to it.
        /// </summary>
        public List<Blad> MJEGiB_179(bool addErrors = true)
        {
            // zakładam, że powierzchnie klasouzytków rejestrowane są dla klasouzytków rejestrowanych w dzialkach, które mają zarejestrowaną powierzchnię

            int countAll = klasouzytki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 179.
            foreach (EGB_Klasouzytek k in klasouzytki.Values)
            {
                // This stays null when no linked parcel has an area with a recorded precision, and
                // the object is then skipped.
                Precyzja? precyzjaDzialki = null;
                // Every incoming relation is scanned. When several parcels carry a precision, the
                // last one in the enumeration wins, because each match overwrites the earlier one.
                foreach (FeatureMember cos in k.IncomingRelations)
                {
                    if (cos is EGB_DzialkaEwidencyjna d)
                        if (d.PowierzchniaEwidencyjna != null && d.PowierzchniaEwidencyjna.Precyzja != null)
                            precyzjaDzialki = d.PowierzchniaEwidencyjna.Precyzja;
                }
                if (precyzjaDzialki != null)
                {
                    // A land-use object with no area of its own is not compared. Otherwise any
                    // difference in Precyzja from the parcel's value is reported.
                    if (k.PowierzchniaEwidencyjnaKlasouzytku != null)
                        if (k.PowierzchniaEwidencyjnaKlasouzytku.Precyzja != precyzjaDzialki)
                            DopiszBlad(bledy, k, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(179), k, "PowierzchniaEwidencyjnaKlasouzytku", k.PowierzchniaEwidencyjnaKlasouzytku.Value.ToString())
                                {
                                    Uwagi = $"precyzja zapisu pow. działki: {precyzjaDzialki}, precyzja zapisu pow. klasoużytku: {k.PowierzchniaEwidencyjnaKlasouzytku.Precyzja}"
                                });
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(k.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 180 reads no data. It builds one Informacja entry with no object and empty
        /// attribute and value, marking the check as manual, and passes it through DopiszBlad like
        /// the other checks.
        /// </summary>
        public List<Blad> MJEGiB_180(bool addErrors = true)
        {
            var bledy = new List<Blad>();

            // 180. - manualne
            DopiszBlad(bledy, null, addErrors,
                new Blad(KatalogBledow.BladKatalogowy(180), null, "", "")
                {
                    WagaBledu = WagaBledu.Informacja,
                    Uwagi = "Nie wykonano - kontrola manualna"
                });

            return bledy;
        }

        /// <summary>
        /// Check 181 follows the same pattern as 180 and emits one informational entry stating that
        /// the check was not run and must be done by hand.
        /// </summary>
        public List<Blad> MJEGiB_181(bool addErrors = true)
        {
            var bledy = new List<Blad>();

            // 181. - manualne
            DopiszBlad(bledy, null, addErrors,
                new Blad(KatalogBledow.BladKatalogowy(181), null, "", "")
                {
                    WagaBledu = WagaBledu.Informacja,
                    Uwagi = "Nie wykonano - kontrola manualna"
                });

            return bledy;
        }

        #endregion

        #region Warstwa EGiB - budynki

        /// <summary>
        /// Check 182 reports buildings whose footprint overlaps another building's footprint. A
        /// building gets one error for each overlapping neighbour, so it can appear several times.
        /// </summary>
        public List<Blad> MJEGiB_182(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 182.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                {
                    var budynkiWTolerancji = new List<EGB_Budynek>();

                    // The NTS geometry is read from ntsBudynki by Id. A null entry skips the
                    // spatial test, and progress is still reported.
                    Geometry ntsb = ntsBudynki[b.Id];
                    if (ntsb != null)
                    {
                        // The index query returns candidates by envelope only, so the list can
                        // include the building itself and neighbours that do not touch it. The
                        // exact test is done below.
                        foreach (Geometry gis in spatialIndexEGiB.Query(ntsb.EnvelopeInternal).Where(x => x.UserData is EGB_Budynek))
                        {
                            EGB_Budynek bud = (EGB_Budynek)gis.UserData;
                            budynkiWTolerancji.Add(bud);
                        }

                        foreach (EGB_Budynek k in budynkiWTolerancji)
                        {
                            Geometry ntsk = ntsBudynki[k.Id];
                            // Equal geometries are skipped, which also drops the building itself.
                            // Overlaps is true only when the interiors intersect and neither shape
                            // contains the other, so touching or fully nested footprints are not
                            // reported here.
                            if (ntsb != null && ntsk != null && !ntsb.Equals(ntsk) && ntsb.Overlaps(ntsk))
                                DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(182), b, "Geometria", ntsb.AsText()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 183 reports buildings whose geometry equals that of another building. When two
        /// buildings share a footprint, each of them gets its own error.
        /// </summary>
        public List<Blad> MJEGiB_183(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 183.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                {
                    var budynkiWTolerancji = new List<EGB_Budynek>();

                    Geometry ntsb = ntsBudynki[b.Id];
                    if (ntsb != null)
                    {
                        foreach (Geometry gis in spatialIndexEGiB.Query(ntsb.EnvelopeInternal).Where(x => x.UserData is EGB_Budynek))
                        {
                            EGB_Budynek bud = (EGB_Budynek)gis.UserData;
                            // The building's own Id is excluded here, unlike check 182, so its
                            // geometry cannot match itself.
                            if (bud.Id != b.Id)
                                budynkiWTolerancji.Add(bud);
                        }

                        // The ile counter only serves the test below, which is true after the
                        // first match.
                        int ile = 0;
                        foreach (EGB_Budynek k in budynkiWTolerancji)
                        {
                            Geometry ntsk = ntsBudynki[k.Id];
                            if (ntsb != null && ntsk != null && ntsb.Equals(ntsk))
                            {
                                ile++;
                                // An error is written as soon as one other building matches. The
                                // break stops at the first report, so each building gets at most
                                // one error.
                                if (ile > 0)
                                {
                                    DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(183), b, "Geometria", ntsb.AsText()));
                                    break;
                                }
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        public List<Blad> MJEGiB_184(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 184.
            foreach (EGB_Budynek b in budynki.Values)
            {
                // Check 184 splits the geometry into rings with ST_DumpRings and reports each ring
                // that IsSelfIntersects flags. The ring's WKT is the error value, so one building
                // can get one error per bad ring.
                if (b.Geometria != null)
                    foreach (LinearRing el in ST_DumpRings(b.Geometria))
                        if (el != null)
                            if (IsSelfIntersects(el))
                                DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(184), b, "Geometria", el.ToWKT()));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 185 collects duplicate vertices from the exterior and every interior of every
        /// surface member into one list. A building with any duplicates gets exactly one error,
        /// which lists all of them.
        /// </summary>
        public List<Blad> MJEGiB_185(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 185.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                {
                    var dupl = new DirectPositionList();
                    foreach (SurfaceMember surf in b.Geometria.SurfaceMembers)
                    {
                        dupl.AddRange(FindVerticeDupliactes(surf.Exterior.Coordinates));
                        foreach (Interior inter in surf.Interiors)
                            dupl.AddRange(FindVerticeDupliactes(inter.Coordinates));
                    }
                    if (dupl.Count > 0)
                    {
                        DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(185), b, "Geometria", dupl.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 186 uses the same ring-by-ring pattern as 184, with IsSelfOverlaps as the test,
        /// and gives one error per flagged ring.
        /// </summary>
        public List<Blad> MJEGiB_186(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 186.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                    foreach (LinearRing el in ST_DumpRings(b.Geometria))
                        if (el != null)
                            if (IsSelfOverlaps(el))
                                DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(186), b, "Geometria", el.ToWKT()));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 187 passes all rings of the building to FindSmallAngles at once and reports a
        /// single error holding every returned position, if there is any.
        /// </summary>
        public List<Blad> MJEGiB_187(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 187.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                {
                    DirectPositionList angle = FindSmallAngles(ST_DumpRings(b.Geometria));
                    if (angle.Count > 0)
                    {
                        DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(187), b, "Geometria", angle.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 188 flags buildings whose NTS area is positive but below
        /// mjParams.MinimalnaPowierzchnia. The area is in the units of the coordinates.
        /// </summary>
        public List<Blad> MJEGiB_188(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 188.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                {
                    Geometry ntsb = ntsBudynki[b.Id];
                    if (ntsb != null)
                    {
                        // A zero area is excluded from the test. For example, with a minimum of
                        // 1.0, an area of 0.4 is reported, while 0 and 1.0 are not.
                        double area = ntsb.Area;
                        if (area != 0 && area < mjParams.MinimalnaPowierzchnia)
                            DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(188), b, "Geometria", area.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 189 runs FindSmallDistances on the building's full coordinate list, not ring by
        /// ring, and reports one error listing the returned positions.
        /// </summary>
        public List<Blad> MJEGiB_189(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 189.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                {
                    DirectPositionList dist = FindSmallDistances(b.Geometria.Coordinates);
                    if (dist.Count > 0)
                    {
                        DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(189), b, "Geometria", dist.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 190 applies IsHoleInside to each ring from ST_DumpRings and reports each ring it
        /// flags, using that ring's WKT.
        /// </summary>
        public List<Blad> MJEGiB_190(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 190.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                    foreach (LinearRing el in ST_DumpRings(b.Geometria))
                        if (el != null)
                            if (IsHoleInside(el))
                                DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(190), b, "Geometria", el.ToWKT()));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 191 reports a building when Prec returns more than 2 for any of its coordinates.
        /// The loop stops at the first such coordinate, and the error carries the whole geometry as
        /// WKT.
        /// </summary>
        public List<Blad> MJEGiB_191(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 191.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                {
                    bool nieprawidlowaPrecyzjaWspolrzednych = false;
                    foreach (DirectPosition dp in b.Geometria.Coordinates)
                    {
                        if (Prec(dp) > 2)
                        {
                            nieprawidlowaPrecyzjaWspolrzednych = true;
                            break;
                        }
                    }
                    if (nieprawidlowaPrecyzjaWspolrzednych)
                        DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(191), b, "Geometria", b.Geometria.ToWKT()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 192 reports each building with geometry for which WspWUkl2000 returns false, and
        /// gives the full geometry WKT.
        /// </summary>
        public List<Blad> MJEGiB_192(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 192.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                    if (!WspWUkl2000(b))
                        DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(192), b, "Geometria", b.Geometria.ToWKT()));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        /// <summary>
        /// Check 193 follows the same pattern as 192, but uses WspWeWlasStrefieUkl2000 as its test.
        /// A building with no geometry is skipped, and its progress is still reported.
        /// </summary>
        public List<Blad> MJEGiB_193(bool addErrors = true)
        {
            int countAll = budynki.Count;
            int i = 1;

            var bledy = new List<Blad>();

            // 193.
            foreach (EGB_Budynek b in budynki.Values)
            {
                if (b.Geometria != null)
                    if (!WspWeWlasStrefieUkl2000(b))
                        DopiszBlad(bledy, b, addErrors, new Blad(KatalogBledow.BladKatalogowy(193), b, "Geometria", b.Geometria.ToWKT()));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(b.Id, i++, countAll));
            }

            return bledy;
        }

        #endregion
    }
}
