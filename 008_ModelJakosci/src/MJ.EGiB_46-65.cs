/*
 * Runs catalogued quality checks 46 to 65 over the EGB_ObrebEwidencyjny objects in obreby and the
 * EGB_ArkuszEwidencyjny objects in arkusze, each check returning its own list of Blad entries.
 * Every check builds its Blad from KatalogBledow.BladKatalogowy with the check's number and hands
 * it to DopiszBlad with addErrors, so whatever that flag does happens inside DopiszBlad. Geometric
 * checks read NTS geometries by object Id from ntsObrebyEwidencyjne, ntsJednostkiEwidencyjne,
 * ntsArkuszeEwidencyjne and ntsPunktyGraniczne, and candidate neighbours from spatialIndexEGiB, so
 * these must be filled before a check runs. Most checks raise MJNoticeForProcedure once per object
 * to report progress, while checks 51 and 52 inspect no data.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using MigracjaDanych;
using NetTopologySuite.Geometries;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.Operation.Linemerge;
using NetTopologySuite.Utilities;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using DirectPositionList = SytaVio.GML.Geometry.DirectPositionList;
using DirectPosition = SytaVio.GML.Geometry.DirectPosition;
using SurfaceMember = SytaVio.GML.Geometry.SurfaceMember;
using Interior = SytaVio.GML.Geometry.Interior;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Flags non-archival obreby whose LokalizacjaObrebu is missing (value "brak") or points at
        /// an archival unit (value is that unit's Id). Archival obreby are not checked, but they
        /// are still counted for progress.
        /// </summary>
        public List<Blad> MJEGiB_46(bool addErrors = true)
        {
            // Total used for progress reporting. i starts at 1 and is post-incremented per event,
            // so with 3 obreby the events report 1/3, 2/3 and 3/3.
            int all = obreby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ObrebEwidencyjny obreb in obreby.Values)
            {
                if (!obreb.Archiwalny)
                {
                    if (obreb.LokalizacjaObrebu == null)
                    {
                        DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(46), obreb, "LokalizacjaObrebu", "brak"));
                    }
                    else if (obreb.LokalizacjaObrebu.Archiwalny)
                    {
                        DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(46), obreb, "LokalizacjaObrebu", obreb.LokalizacjaObrebu.Id));
                    }
                }
                // Raised for every obreb, whether checked or skipped, after its errors are added.
                // The null-conditional call makes this a no-op when nothing subscribes.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obreb.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Checks that each obreb with a LokalizacjaObrebu lies inside the geometry of that unit.
        /// Unlike check 46, archival obreby are included here.
        /// </summary>
        public List<Blad> MJEGiB_47(bool addErrors = true)
        {
            int all = obreby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ObrebEwidencyjny obreb in obreby.Values)
            {
                if (obreb.LokalizacjaObrebu != null)
                {
                    // Both lookups are cast to MultiPolygon. A null entry passes the cast and is
                    // skipped below, but a stored geometry of any other type makes the cast throw.
                    MultiPolygon obrebGeo = (MultiPolygon)ntsObrebyEwidencyjne[obreb.Id];
                    MultiPolygon jednostkaGeo = (MultiPolygon)ntsJednostkiEwidencyjne[obreb.LokalizacjaObrebu.Id];

                    // Contains is false when any part of the obreb lies outside the unit. A shared
                    // boundary is allowed, so an obreb that touches the unit's edge from inside
                    // passes.
                    if (jednostkaGeo !=null && obrebGeo != null && jednostkaGeo!= null && obrebGeo != null && !jednostkaGeo.Contains(obrebGeo))
                    {
                        // The ?? fallbacks give an empty string for a missing identifier, so the
                        // error value never carries null.
                        string idObrebu = obreb.IdObrebu ?? "";
                        string idJednostki = obreb.LokalizacjaObrebu.IdJednostkiEwid ?? "";

                        DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(47), obreb, "LokalizacjaObrebu", idObrebu){ Uwagi = $"obręb: {idObrebu}, jednostka ewidencyjna: {idJednostki}"});
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obreb.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Requires every non-archival obreb to list at least three boundary points, then checks
        /// each listed entry. A null entry is an error unless the parallel nil-reason list gives a
        /// reason at the same index, and an archival point is an error carrying the point's Id.
        /// Each bad entry adds its own error, so one obreb may produce several.
        /// </summary>
        public List<Blad> MJEGiB_48(bool addErrors = true)
        {
            int all = obreby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ObrebEwidencyjny obreb in obreby.Values)
            {
                if (!obreb.Archiwalny)
                {
                    // Fewer than three points cannot outline an area, so 0, 1 or 2 entries give a
                    // single "brak" error and the per-point loop is skipped.
                    if (obreb.PunktGranicyObrebu == null || obreb.PunktGranicyObrebu.Count < 3)
                    {
                        DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(48), obreb, "PunktGranicyObrebu", "brak"));
                    }
                    else
                    {
                        // wersja uproszczona sprawdzara czy istnieje element XML i jeśli nie ma to czy ma atrybut nilrReason
                        // dzięki temu nie trzeba używać metody Xpath
                        for (int j = 0; j < obreb.PunktGranicyObrebu.Count; j++)
                        {
                            EGB_PunktGraniczny punkt = obreb.PunktGranicyObrebu[j];

                            NilReason? nilReason = null;
                            // PunktGranicyObrebu_nilReason is matched by position and may be
                            // shorter than the point list; indices past its end leave nilReason
                            // null. Example: points [P, null, null, Q] with nil reasons [A, R],
                            // where R is non-null. Index 1 uses R and passes, but index 2 has no
                            // reason and reports "brak".
                            if (obreb.PunktGranicyObrebu_nilReason.Count > j)
                                nilReason = obreb.PunktGranicyObrebu_nilReason[j];

                            if (punkt == null)
                            {
                                if (nilReason == null)
                                    DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(48), obreb, "PunktGranicyObrebu", "brak"));
                            }
                            else if (punkt.Archiwalny)
                            {
                                DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(48), obreb, "PunktGranicyObrebu", punkt.Id));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obreb.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Checks that every listed boundary point touches its obreb's geometry. Touches holds only
        /// when the point is on the boundary and not in the interior, so a point strictly inside or
        /// outside the obreb is reported, with its WKT in Uwagi. Null entries and missing
        /// geometries are skipped, and archival obreby are included.
        /// </summary>
        public List<Blad> MJEGiB_49(bool addErrors = true)
        {
            int all = obreby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ObrebEwidencyjny obreb in obreby.Values)
            {
                if (obreb.PunktGranicyObrebu != null && obreb.PunktGranicyObrebu.Count > 0)
                {
                    foreach (EGB_PunktGraniczny punkt in obreb.PunktGranicyObrebu)
                    {
                        if (punkt != null)
                        {
                            MultiPolygon obrebGeo = (MultiPolygon)ntsObrebyEwidencyjne[obreb.Id];
                            // The geometry is looked up by the point's own Id, so a point listed
                            // by several obreby is tested against each of them.
                            Point punktGraniczny = (Point)ntsPunktyGraniczne[punkt.Id];

                            if( punktGraniczny != null && punktGraniczny != null && obrebGeo != null && obrebGeo != null && ! punktGraniczny.Touches(obrebGeo))
                            {
                                DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(49), obreb, "PunktGranicyObrebu", punkt.Id){Uwagi = $"współrzędne punktu granicznego: {punktGraniczny.AsText()}"});
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obreb.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Works in the reverse direction from 49. For every vertex of an obreb geometry it finds
        /// the boundary points stored in spatialIndexEGiB at that vertex, and reports each one not
        /// listed in the obreb's PunktGranicyObrebu. The error value is the found point's Id, and
        /// Uwagi holds the vertex WKT.
        /// </summary>
        public List<Blad> MJEGiB_50(bool addErrors = true)
        {
            int all = obreby.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ObrebEwidencyjny obreb in obreby.Values)
            {
                MultiPolygon obrebGeo = (MultiPolygon)ntsObrebyEwidencyjne[obreb.Id];
                if (obrebGeo != null)
                {
                    // Coordinates walks all rings of all polygons, including each ring's closing
                    // coordinate, which repeats the ring's first vertex.
                    foreach (Coordinate c in obrebGeo.Coordinates){
                        // The Point serves only as a zero-size envelope for the index query and as
                        // WKT for the message.
                        Point p = new Point(c);

                        // The query returns index entries whose envelopes intersect the vertex
                        // envelope. Only entries whose UserData is an EGB_PunktGraniczny are kept,
                        // so entries of other types are ignored. No tolerance is applied, so a
                        // point lying slightly off the vertex is not found.
                        foreach (EGB_PunktGraniczny punktGraniczny in spatialIndexEGiB.Query(p.EnvelopeInternal).Where(x => x.UserData is EGB_PunktGraniczny).Select(x => x.UserData))
                        {
                            if (punktGraniczny != null)
                            {
                                bool exPunktGraniczny = false;
                                // Linear search by Id over the listed points. A null list is
                                // treated as empty, so every indexed point found at a vertex is
                                // then reported.
                                foreach (EGB_PunktGraniczny punkt in obreb.PunktGranicyObrebu ?? Enumerable.Empty<EGB_PunktGraniczny>())
                                {
                                    if (punkt != null && punkt.Id == punktGraniczny.Id)
                                    {
                                        exPunktGraniczny = true;
                                        break;
                                    }
                                }
                                if (!exPunktGraniczny)
                                    DopiszBlad(bledy, obreb, addErrors, new Blad(KatalogBledow.BladKatalogowy(50), obreb, "PunktGranicyObrebu", punktGraniczny.Id) { Uwagi = $"współrzędne werteksu obrębu: {p.AsText()}" });
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obreb.Id, i++, all));
            }
            return bledy;
        }


        /// <summary>
        /// Manual check. No data is inspected; one entry with weight O and a note that the check
        /// was not executed is passed to DopiszBlad with no source object.
        /// </summary>
        public List<Blad> MJEGiB_51(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(51), null, "", "") { WagaBledu = WagaBledu.O, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }


        /// <summary>
        /// Same placeholder as 51, for catalogue entry 52.
        /// </summary>
        public List<Blad> MJEGiB_52(bool addErrors = true)
        {
            List<Blad> bledy = new List<Blad>();
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(52), null, "", "") { WagaBledu = WagaBledu.O, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Reports each arkusz whose geometry is not contained in the geometry of the obreb named
        /// by LokalizacjaArkusza. The GML Geometria is only tested for null; the comparison itself
        /// uses the NTS geometries looked up by Id.
        /// </summary>
        public List<Blad> MJEGiB_53(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.LokalizacjaArkusza != null && arkusz.Geometria != null)
                {
                    Geometry obreb = ntsObrebyEwidencyjne[arkusz.LokalizacjaArkusza.Id];
                    Geometry arkuszGeo = ntsArkuszeEwidencyjne[arkusz.Id];

                    if (obreb != null && arkuszGeo != null && !obreb.Contains(arkuszGeo))
                        DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(53), arkusz, "Geometria", arkusz.Id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));

            }
            return bledy;
        }

        /// <summary>
        /// Reports arkusze whose geometry overlaps another arkusz. Candidates come from the spatial
        /// index by envelope, and Overlaps then decides. It requires the interiors to intersect
        /// with neither geometry containing the other, so sheets that only share an edge, or that
        /// are nested one inside another, are not reported.
        /// </summary>
        public List<Blad> MJEGiB_54(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    List<EGB_ArkuszEwidencyjny> arkuszeOverlaps = new List<EGB_ArkuszEwidencyjny>();

                    Geometry arkuszGeo = ntsArkuszeEwidencyjne[arkusz.Id];
                    if (arkuszGeo != null)
                    {
                        foreach (Geometry sp in spatialIndexEGiB.Query(arkuszGeo.EnvelopeInternal).Where(x => x.UserData is EGB_ArkuszEwidencyjny))
                        {
                            EGB_ArkuszEwidencyjny arkuszSpatialIndex = (EGB_ArkuszEwidencyjny)sp.UserData;
                            arkuszeOverlaps.Add(arkuszSpatialIndex);
                        }

                        foreach (EGB_ArkuszEwidencyjny arkuszOverlaps in arkuszeOverlaps)
                        {
                            Geometry ntsPorownywany = ntsArkuszeEwidencyjne[arkuszOverlaps.Id];
                            // The index also returns the sheet itself, and the Equals test drops
                            // it, along with any other sheet of equal geometry, which check 55
                            // reports. An overlapping pair yields one error on each sheet, and a
                            // sheet gets one error per overlapping neighbour.
                            if (arkuszGeo != null && ntsPorownywany != null && !arkuszGeo.Equals(ntsPorownywany) && arkuszGeo.Overlaps(ntsPorownywany))
                            {
                                DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(54), arkusz, "Geometria", arkuszGeo.AsText()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Reports arkusze whose geometry equals that of another arkusz, excluding the sheet itself
        /// by Id. At most one error is raised per sheet. Both members of a duplicate pair are
        /// reported, since each is checked in turn.
        /// </summary>
        public List<Blad> MJEGiB_55(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    List<EGB_ArkuszEwidencyjny> arkuszeSpatial = new List<EGB_ArkuszEwidencyjny>();

                    Geometry arkuszGeo = ntsArkuszeEwidencyjne[arkusz.Id];
                    if (arkuszGeo != null)
                    {
                        foreach (Geometry sp in spatialIndexEGiB.Query(arkuszGeo.EnvelopeInternal).Where(x => x.UserData is EGB_ArkuszEwidencyjny))
                        {
                            EGB_ArkuszEwidencyjny arkuszSpatialIndex = (EGB_ArkuszEwidencyjny)sp.UserData;

                            if (arkuszSpatialIndex.Id != arkusz.Id)
                                arkuszeSpatial.Add(arkuszSpatialIndex);
                        }

                        int countEquals = 0;
                        foreach (EGB_ArkuszEwidencyjny sp in arkuszeSpatial)
                        {
                            Geometry ntsPorownywany = ntsArkuszeEwidencyjne[sp.Id];
                            if (arkuszGeo !=null && ntsPorownywany != null && arkuszGeo.Equals(ntsPorownywany))
                            {
                                countEquals++;
                                if (countEquals > 0)
                                {
                                    DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(55), arkusz, "Geometria", arkuszGeo.AsText()));
                                    // The break stops after the first equal neighbour, so three
                                    // identical sheets give one error each, not two.
                                    break;
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Reports each exterior or interior ring of an arkusz's GML geometry that IsSelfIntersects
        /// flags. Each flagged ring gets one error, with the ring's WKT as the value.
        /// </summary>
        public List<Blad> MJEGiB_56(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    // znajduje wszystkie granice zewnętrzne i otwory 
                    List<LinearRing> linearRings = ST_DumpRings(arkusz.Geometria);
                    foreach (LinearRing ring in linearRings)
                    {
                        // sprawdza czy się przecinają
                        if (ring != null && IsSelfIntersects(ring))
                            DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(56), arkusz, "Geometria", ring.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Collects the repeated vertices that FindVerticeDupliactes finds in every exterior and
        /// interior of every surface member, and reports them in a single error per arkusz.
        /// </summary>
        public List<Blad> MJEGiB_57(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    DirectPositionList wspolrzednieDuble = new DirectPositionList();

                    foreach (SurfaceMember surfaceMember in arkusz.Geometria.SurfaceMembers)
                    {
                        // Each ring is passed on its own, so only repeats within the same ring can
                        // be found. A vertex shared by two rings is not gathered here.
                        wspolrzednieDuble.AddRange(FindVerticeDupliactes(surfaceMember.Exterior.Coordinates));

                        foreach (Interior interior in surfaceMember.Interiors)
                        {
                            wspolrzednieDuble.AddRange(FindVerticeDupliactes(interior.Coordinates));
                        }
                    }

                    if (wspolrzednieDuble.Count > 0)
                        DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(57), arkusz, "Geometria", wspolrzednieDuble.ToString()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Same ring walk as 56, with IsSelfOverlaps as the test; each flagged ring gets one error.
        /// </summary>
        public List<Blad> MJEGiB_58(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    //znajdz wszystkie granice zewnętrzne i otwory w arkuszu
                    List<LinearRing> linearRings = ST_DumpRings(arkusz.Geometria);
                    foreach (LinearRing ring in linearRings)
                    {
                        //sprawdzaj które z granic nakładają się na siebie
                        if (ring != null && IsSelfOverlaps(ring))
                            DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(58), arkusz, "Geometria", ring.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }
        /// <summary>
        /// All rings of the sheet are passed to FindSmallAngles together, and whatever positions it
        /// returns are reported in one error per arkusz.
        /// </summary>
        public List<Blad> MJEGiB_59(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    //znajdz w arkuszu wszystkie granice zewnętrzne i wewnętrzne
                    List<LinearRing> linearRings = ST_DumpRings(arkusz.Geometria);
                    DirectPositionList a = FindSmallAngles(linearRings);
                    if (a.Count > 0)
                        DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(59), arkusz, "Geometria", a.ToString()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Flags arkusze whose NTS area is positive but below mjParams.MinimalnaPowierzchnia.
        /// </summary>
        public List<Blad> MJEGiB_60(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    Geometry arkuszGeo = ntsArkuszeEwidencyjne[arkusz.Id];

                    if (arkuszGeo != null)
                    {
                        double powierzchnia = arkuszGeo.Area;
                        // Zero area is excluded. Example: with a minimum of 1.0, an area of 0.4 is
                        // reported with value "0.4", while 0 and 1.0 both pass. ToString uses the
                        // current culture, so the decimal separator may be a comma.
                        if (powierzchnia != 0 && powierzchnia < mjParams.MinimalnaPowierzchnia)
                        {
                            DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(60), arkusz, "Geometria", powierzchnia.ToString()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// FindSmallDistances receives every coordinate of the GML geometry as one list, not ring
        /// by ring. Any positions it returns go into one error per arkusz.
        /// </summary>
        public List<Blad> MJEGiB_61(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    DirectPositionList a = FindSmallDistances(arkusz.Geometria.Coordinates);
                    if (a.Count > 0)
                        DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(61), arkusz, "Geometria", a.ToString()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        public List<Blad> MJEGiB_62(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    //znajdz w arkuszu wszystkie granice zewnętrzne i wewnętrzne
                    List<LinearRing> linearRings = ST_DumpRings(arkusz.Geometria);
                    foreach (LinearRing ring in linearRings)
                    {
                        //sprawdz czy ring(dziura) znajduje się wewnątrz granicy zewnętrznej
                        if (ring != null && IsHoleInside(ring) )
                            DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(62), arkusz, "Geometria", ring.ToWKT()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Scans the GML positions and reports the whole geometry's WKT once, as soon as Prec for
        /// any position exceeds 2. The break skips the remaining positions, since one is enough to
        /// raise the error.
        /// </summary>
        public List<Blad> MJEGiB_63(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    bool prec = false;
                    foreach (DirectPosition pos in arkusz.Geometria.Coordinates)
                    {
                        if (Prec(pos) > 2)
                        {
                            prec = true;
                            break;
                        }
                    }

                    if (prec)
                        DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(63), arkusz, "Geometria", arkusz.Geometria.ToWKT()));
                }
                
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Reports arkusze for which WspWUkl2000 returns false, with the full geometry WKT as the
        /// value.
        /// </summary>
        public List<Blad> MJEGiB_64(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    if (! WspWUkl2000(arkusz))
                        DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(64), arkusz, "Geometria", arkusz.Geometria.ToWKT()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }

        /// <summary>
        /// Same pattern as 64, using WspWeWlasStrefieUkl2000. Both checks skip arkusze without
        /// Geometria, but still report progress for them.
        /// </summary>
        public List<Blad> MJEGiB_65(bool addErrors = true)
        {
            int all = arkusze.Count;
            int i = 1;

            List<Blad> bledy = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny arkusz in arkusze.Values)
            {
                if (arkusz.Geometria != null)
                {
                    if ( ! WspWeWlasStrefieUkl2000(arkusz))
                        DopiszBlad(bledy, arkusz, addErrors, new Blad(KatalogBledow.BladKatalogowy(65), arkusz, "Geometria", arkusz.Geometria.ToWKT()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(arkusz.Id, i++, all));
            }
            return bledy;
        }
    }
}
