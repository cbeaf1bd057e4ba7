/*
 * Runs a series of consistency checks over the evidential sheets (arkusze), precincts (obreby) and
 * parcels (dzialki), and each check returns its own list of Blad records built from catalogue
 * entries 66 to 82. Each check walks one of these shared dictionaries and reads prebuilt
 * NetTopologySuite geometries by object id from ntsArkuszeEwidencyjne, ntsObrebyEwidencyjne,
 * ntsDzialki and ntsPunktyGraniczne. Several checks also query the shared spatialIndexEGiB for
 * candidates whose envelopes intersect. These checks assume those collections are filled before
 * they are called. Each error passes through DopiszBlad with the addErrors flag, and progress is
 * reported through MJNoticeForProcedure as a running number against a total.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using NetTopologySuite.IO;
using NetTopologySuite.Operation.Union;
using NetTopologySuite.Operation.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LinearRing = SytaVio.GML.Geometry.LinearRing;
using MultiPolygon = NetTopologySuite.Geometries.MultiPolygon;
using Point = NetTopologySuite.Geometries.Point;

namespace ModelJakosci
{
    /// <summary>
    /// klasa reprezentująca implementację modelu jakości spójności wewnętrznej mapy.
    /// </summary>
    public partial class MJ
    {
        #region procedury MJ

        /// <summary>
        /// procedura: MJEGiB_66
        /// </summary>
        public List<Blad> MJEGiB_66(bool addErrors = true)
        {
            // The total for progress events is the number of sheets, and numer counts up from 1 as
            // events are raised.
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();

            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                // Sheets without a location precinct are skipped and raise no progress event, so
                // numer can finish below count.
                if (el.LokalizacjaArkusza is not null)
                {
                    // Null ids become empty strings. An empty precinct id is a prefix of every
                    // string, so a sheet whose precinct has no IdObrebu always passes. For
                    // example, precinct "1465.0001" with sheet "1465.0001.AR_1" passes, while
                    // sheet "1465.0002.AR_1" fails.
                    var idobrebuPoczatekIdArkusza = el.LokalizacjaArkusza.IdObrebu ?? "";
                    var idArkusza = el.IdArkusza ?? "";
                    if (!idArkusza.StartsWith(idobrebuPoczatekIdArkusza))
                    {
                        DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(66), el, "IdArkusza", idArkusza));
                    }
                    // Progress is raised only inside the location branch, whether or not an error
                    // was recorded.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
                }
            }
            return Errors;
        }


        /// <summary>
        /// procedura: MJEGiB_67
        /// </summary>
        public List<Blad> MJEGiB_67(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            // Maps each IIP local id to the sheet id of the first sheet seen with it. Later sheets
            // are compared against that first entry.
            Dictionary<string, string> slownikIIP = new Dictionary<string, string>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                // Sheets without IdIIP take no part in this check.
                if (el.IdIIP is not null)
                {
                    var idArkusza = el.IdArkusza ?? "";
                    // A null LokalnyId becomes "", so all such sheets share one key and must then
                    // carry the same sheet id.
                    var idIIP = el.IdIIP.LokalnyId ?? "";
                    // The first sheet with a given key is stored and never reported. For example,
                    // sheets with IIP "X" and ids "A", "A", "B" produce one error, for the third
                    // sheet only.
                    if (!slownikIIP.ContainsKey(idIIP))
                    {
                        slownikIIP.Add(idIIP, idArkusza);
                    }
                    else
                    {
                        if (slownikIIP[idIIP] != idArkusza)
                        {
                            DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(67), el, "IdArkusza", idArkusza));
                            // Here a progress event is raised only when an error is recorded, so
                            // events are sparse and numer does not reach count.
                            MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
                        }
                    }
                }
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_68
        /// </summary>
        public List<Blad> MJEGiB_68(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            // Holds the ids of the non-archival sheets seen so far in this pass.
            var slownik = new HashSet<string>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                // Archival sheets are ignored entirely, so a duplicate id between an archival and
                // a current sheet is never reported.
                if (!el.Archiwalny)
                {
                    var idArkusza = el.IdArkusza ?? "";
                    // The first occurrence is kept and every later one is reported. A null id
                    // counts as "", so several sheets without an id collide with each other.
                    if (!slownik.Contains(idArkusza))
                    {
                        slownik.Add(idArkusza);
                    }
                    else
                    {
                        DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(68), el, "IdArkusza", idArkusza));
                        // Progress is raised only for duplicates.
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
                    }
                }
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_69
        /// </summary>
        public List<Blad> MJEGiB_69(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                var idArkusza = el.IdArkusza ?? "";
                // The pattern is unanchored and case-sensitive, so it matches any id that contains
                // at least one uppercase 'A' or 'R' anywhere. "1465.AR_1" passes, "1465.0001"
                // fails, and an empty or null id fails.
                var pattern = @"[AR]";
                if (!Regex.IsMatch(idArkusza, pattern))
                {
                    DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(69), el, "IdArkusza", idArkusza));
                }
                // Unlike checks 66 to 68, progress here is raised for every sheet.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
            }

            return Errors;
        }


        /// <summary>
        /// procedura: MJEGiB_70
        /// </summary>
        public List<Blad> MJEGiB_70(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                var idArkusza = el.IdArkusza ?? "";
                // This is a negated character class: any character other than a digit, an
                // uppercase Latin letter, '_' or '.' triggers the error. "1465.AR_1" passes, while
                // "ar_1" (lowercase) and "AR 1" (space) fail. An empty or null id has no
                // characters and so passes.
                var pattern = @"[^0-9A-Z_.]";
                if (Regex.IsMatch(idArkusza, pattern))
                {
                    DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(70), el, "IdArkusza", idArkusza));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
            }

            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_71
        /// </summary>
        public List<Blad> MJEGiB_71(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                // Only non-archival sheets are checked.
                if (!el.Archiwalny)
                {
                    // A missing location is reported with the value "brak". A location that is
                    // present is then checked for archival status.
                    if (el.LokalizacjaArkusza is null)
                    {
                        DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(71), el, "LokalizacjaArkusza", "brak"));
                    }
                    else
                    {
                        // A current sheet that points to an archival precinct is reported, with
                        // the precinct Id as the value.
                        if (el.LokalizacjaArkusza.Archiwalny)
                        {
                            DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(71), el, "LokalizacjaArkusza", el.LokalizacjaArkusza.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
            }

            return Errors;
        }
        /// <summary>
        /// procedura: MJEGiB_72
        /// </summary>
        public List<Blad> MJEGiB_72(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                // Only sheets that have a location precinct are tested.
                if (el.LokalizacjaArkusza != null && el.LokalizacjaArkusza is not null)
                {
                    // The explicit cast requires the stored geometry to be a MultiPolygon or null;
                    // any other geometry type throws InvalidCastException.
                    var arkusz = (MultiPolygon)ntsArkuszeEwidencyjne[el.Id];
                    var obreb = (MultiPolygon)ntsObrebyEwidencyjne[el.LokalizacjaArkusza.Id];
                    // NTS Contains fails if any part of the sheet lies outside the precinct. A
                    // sheet that shares part of the precinct border but stays inside still passes.
                    if (arkusz is not null && obreb is not null && obreb is not null && arkusz is not null && !obreb.Contains(arkusz))
                    {
                        var idArkusza = el.IdArkusza ?? "";
                        var idObrebu = el.LokalizacjaArkusza.IdObrebu ?? "";
                        // Uwagi carries both the sheet and precinct ids, so the report shows the
                        // pair without a further lookup.
                        DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(72), el, "LokalizacjaArkusza", idArkusza) { Uwagi = $"arkusz: {idArkusza}, obreb: {idObrebu}" });
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
            }
            return Errors;
        }
        /// <summary>
        /// procedura: MJEGiB_73
        /// </summary>
        public List<Blad> MJEGiB_73(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                if (!el.Archiwalny)
                {
                    // Fewer than three points cannot outline an area, so such a sheet gets a
                    // single "brak" error and its points are not inspected.
                    if (el.PunktGranicyArkusza == null || el.PunktGranicyArkusza.Count < 3)
                    {
                        DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(73), el, "PunktGranicyArkusza", "brak"));
                    }
                    else
                    {
                        // Every boundary point is checked for null or archival state.
                        for (int i = 0; i < el.PunktGranicyArkusza.Count; i++)
                        {
                            var pgap = el.PunktGranicyArkusza[i];
                            NilReason? nilReason = null;
                            // The nilReason list may be shorter than the point list. Positions
                            // without an entry are treated as having no reason.
                            if (el.PunktGranicyArkusza_nilReason.Count > i)
                            {
                                nilReason = el.PunktGranicyArkusza_nilReason[i];
                            }

                            // A null point is accepted when a nil reason explains it; without one
                            // it is reported as "brak". A sheet can collect several errors here,
                            // one per bad point.
                            if (pgap is null)
                            {
                                if (!nilReason.HasValue)
                                {
                                    DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(73), el, "PunktGranicyArkusza", "brak"));
                                }
                            }
                            else
                            {
                                // A point that exists but is archival is reported with its Id.
                                if (pgap.Archiwalny)
                                {
                                    DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(73), el, "PunktGranicyArkusza", pgap.Id));
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
            }

            return Errors;
        }
        /// <summary>
        /// procedura: MJEGiB_74
        /// </summary>
        public List<Blad> MJEGiB_74(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                // Sheets with no listed boundary points have nothing to test and go straight to
                // the progress event.
                if (el.PunktGranicyArkusza != null && el.PunktGranicyArkusza.Count > 0)
                {
                    foreach (EGB_PunktGraniczny pgap in el.PunktGranicyArkusza)
                    {
                        if (pgap is not null)
                        {
                            // The sheet geometry is looked up again for each point. Null
                            // geometries on either side skip the test.
                            var arkusz = (MultiPolygon)ntsArkuszeEwidencyjne[el.Id];
                            var pg = (Point)ntsPunktyGraniczne[pgap.Id];

                            // For a point against a polygon, NTS Touches is true only when the
                            // point lies on the boundary. A point on a sheet edge or vertex
                            // passes, while a point inside the sheet or away from it is reported
                            // with its WKT.
                            if (arkusz != null && pg != null && pg is not null && arkusz is not null && !pg.Touches(arkusz))
                            {
                                DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(74), el, "PunktGranicyArkusza", pgap.Id) { Uwagi = $"współrzędne punktu granicznego: {pg.AsText()}" });
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
            }
            return Errors;
        }
        /// <summary>
        /// procedura: MJEGiB_75
        /// </summary>
        public List<Blad> MJEGiB_75(bool addErrors = true)
        {
            int count = arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ArkuszEwidencyjny el in arkusze.Values)
            {
                var arkusz = (MultiPolygon)ntsArkuszeEwidencyjne[el.Id];
                if (arkusz is not null)
                {
                    // Coordinates lists every vertex of every ring in the multipolygon, including
                    // each ring's repeated closing vertex. A ring's start vertex is therefore
                    // examined twice and can yield two identical errors.
                    var coordinates = arkusz.Coordinates;
                    foreach (var p in coordinates)
                    {
                        var point1 = new Point(p);
                        // A point's envelope has zero size, so the index returns items whose
                        // envelopes contain that exact coordinate. For stored boundary points,
                        // that means a point at exactly the same position.
                        var envelope = point1.EnvelopeInternal;
                        // The index holds objects of several kinds, so only items whose UserData
                        // is a boundary point are kept.
                        foreach (var pg in spatialIndexEGiB.Query(envelope).Where(x => x.UserData is EGB_PunktGraniczny).Select(x => (EGB_PunktGraniczny)x.UserData))
                        {
                            if (pg != null)
                            {
                                bool found = false;
                                // A null PunktGranicyArkusza leaves the point not found. The list is searched
                                // linearly, so the cost is vertices times candidates times listed
                                // points.
                                if (el.PunktGranicyArkusza != null)
                                foreach (var point2 in el.PunktGranicyArkusza)
                                {
                                    if (point2 != null)
                                    {
                                        if (point2.Id == pg.Id)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                                // A boundary point that sits on a sheet vertex but is missing from
                                // that sheet's PunktGranicyArkusza is reported. Uwagi gives the
                                // vertex as WKT.
                                if (!found)
                                {
                                    DopiszBlad(Errors, el, addErrors, new Blad(KatalogBledow.BladKatalogowy(75), el, "PunktGranicyArkusza", pg.Id) { Uwagi = $"współrzędne werteksu arkusza: {point1.AsText()}" });
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(el.Id, numer++, count));
            }

            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_76
        /// </summary>
        public List<Blad> MJEGiB_76(bool addErrors = true)
        {
            // One progress sequence spans both loops: precincts first, then sheets, with numer
            // continuing from one loop into the next.
            int count = obreby.Count + arkusze.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_ObrebEwidencyjny o in obreby.Values)
            {
                if (o.Geometria is not null)
                {
                    // The check uses the stored NTS geometry; o.Geometria only decides whether the
                    // precinct is checked at all.
                    var geometryOb = ntsObrebyEwidencyjne[o.Id];
                    Geometry geometryDz = null;
                    // IncomingRelations may hold objects of any type; only parcels with a geometry
                    // contribute to the union.
                    foreach (var d in o.IncomingRelations)
                    {
                        var dz = d as EGB_DzialkaEwidencyjna;
                        if (dz != null && dz.Geometria != null)
                        {
                            var gdz = ntsDzialki[dz.Id];
                            // The first parcel geometry starts the union and each later one is
                            // merged in turn. The result is the area covered by all the precinct's
                            // parcels.
                            if (geometryDz == null)
                            {
                                geometryDz = gdz;
                            }
                            else
                            {
                                if (geometryDz != null && gdz != null)
                                {
                                    // Merging one pair at a time repeats the union once per
                                    // parcel, so cost grows with the number of parcels in the
                                    // precinct.
                                    geometryDz = geometryDz.Union(gdz);
                                }
                            }
                        }
                    }
                    // A precinct with no parcel geometries, or with no stored geometry, is not
                    // compared and raises no error.
                    if (geometryOb != null && geometryDz != null)
                    {
                        // Precincts are compared as whole geometries with no area tolerance,
                        // unlike the sheet loop below. Any difference in shape is reported.
                        if (!geometryOb.Equals(geometryDz))
                        {
                            DopiszBlad(Errors, o, addErrors, new Blad(KatalogBledow.BladKatalogowy(76), o, "Geometria", o.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, numer++, count));
            }
            // Sheets repeat the same union of the parcels that point to them, with their own
            // geometry in ntsArkuszeEwidencyjne.
            foreach (EGB_ArkuszEwidencyjny o in arkusze.Values)
            {
                if (o.Geometria is not null)
                {
                    var geometryAr = ntsArkuszeEwidencyjne[o.Id];
                    Geometry geometryDz = null;
                    foreach (var d in o.IncomingRelations)
                    {
                        var dz = d as EGB_DzialkaEwidencyjna;
                        if (dz != null && dz.Geometria != null)
                        {
                            var gdz = ntsDzialki[dz.Id];
                            if (geometryDz == null)
                            {
                                geometryDz = gdz;
                            }
                            else
                            {
                                if (geometryDz != null && gdz != null)
                                {
                                    geometryDz = geometryDz.Union(gdz);
                                }
                            }
                        }
                    }
                    // For sheets only areas are compared, and a difference within the configured
                    // tolerance percentage (as in checks 27 and 127) passes, so rounding from Union
                    // is not reported. A zero area on either side skips the check.
                    if (geometryAr != null && geometryAr.Area != 0 && geometryDz != null && geometryDz.Area != 0 && RoznicaProcent(geometryAr, geometryDz) > mjParams.Tolerancja)
                    {
                        DopiszBlad(Errors, o, addErrors, new Blad(KatalogBledow.BladKatalogowy(76), o, "Geometria", o.Id));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(o.Id, numer++, count));
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_77
        /// </summary>
        public List<Blad> MJEGiB_77(bool addErrors = true)
        {
            int count = dzialki.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dz in dzialki.Values)
            {
                // LokalizacjaDzialki2 takes priority and is checked against precinct geometry.
                // LokalizacjaDzialki1 is used only when it is null and is checked against sheet
                // geometry.
                if (dz.LokalizacjaDzialki2 != null && dz.Geometria != null)
                {
                    var ob = ntsObrebyEwidencyjne[dz.LokalizacjaDzialki2.Id];
                    var działka = ntsDzialki[dz.Id];
                    if (ob != null && działka != null)
                    {
                        // A parcel is reported when any part of it lies outside the precinct. A
                        // parcel lying along the precinct border from inside still passes.
                        if (!ob.Contains(działka))
                        {
                            DopiszBlad(Errors, dz, addErrors, new Blad(KatalogBledow.BladKatalogowy(77), dz, "Geometria", dz.Id));
                        }
                    }
                }
                else if (dz.LokalizacjaDzialki1 != null && dz.Geometria != null)
                {
                    // In this branch the parcel is checked against its sheet instead of a
                    // precinct. A null geometry on either side skips the test.
                    var ar = ntsArkuszeEwidencyjne[dz.LokalizacjaDzialki1.Id];
                    var działka = ntsDzialki[dz.Id];
                    if (ar != null && działka != null)
                    {
                        if (!ar.Contains(działka))
                        {
                            DopiszBlad(Errors, dz, addErrors, new Blad(KatalogBledow.BladKatalogowy(77), dz, "Geometria", dz.Id));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dz.Id, numer++, count));
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_78
        /// </summary>
        public List<Blad> MJEGiB_78(bool addErrors = true)
        {
            int count = dzialki.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dz in dzialki.Values)
            {
                if (dz.Geometria != null)
                {
                    // Candidates are the parcels whose envelopes intersect this parcel's envelope.
                    // The list includes the parcel itself.
                    var lista = new List<EGB_DzialkaEwidencyjna>();
                    var działka = ntsDzialki[dz.Id];
                    if (działka != null)
                    {
                        foreach (var g in spatialIndexEGiB.Query(działka.EnvelopeInternal).Where(x => x.UserData is EGB_DzialkaEwidencyjna))
                        {
                            var dz1 = (EGB_DzialkaEwidencyjna)g.UserData;
                            lista.Add(dz1);
                        }

                        foreach (EGB_DzialkaEwidencyjna dz1 in lista)
                        {
                            var działka1 = ntsDzialki[dz1.Id];
                            if (działka != null && działka1 != null)
                            {
                                // Equals drops the parcel itself and any geometrically identical
                                // copy, which check 79 handles. NTS Overlaps needs the interiors
                                // to intersect while neither shape contains the other, so a parcel
                                // lying fully inside another is not reported here. Each
                                // overlapping pair is reported from both sides.
                                if (!działka.Equals(działka1) && działka.Overlaps(działka1))
                                {
                                    // The value is the WKT of the checked parcel, not of the
                                    // neighbour. One error is added for each overlapping
                                    // neighbour.
                                    DopiszBlad(Errors, dz, addErrors, new Blad(KatalogBledow.BladKatalogowy(78), dz, "Geometria", działka.AsText()));
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dz.Id, numer++, count));
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_79
        /// </summary>
        public List<Blad> MJEGiB_79(bool addErrors = true)
        {
            int count = dzialki.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dz in dzialki.Values)
            {
                if (dz.Geometria != null)
                {
                    var lista = new List<EGB_DzialkaEwidencyjna>();
                    var działka = ntsDzialki[dz.Id];
                    if (działka is not null)
                    {
                        foreach (var g in spatialIndexEGiB.Query(działka.EnvelopeInternal).Where(x => x.UserData is EGB_DzialkaEwidencyjna))
                        {
                            var dz1 = (EGB_DzialkaEwidencyjna)g.UserData;
                            // Unlike check 78, the parcel itself is excluded by Id. This lets a
                            // geometric match with the remaining candidates mean a duplicate
                            // shape.
                            if (dz1.Id != dz.Id)
                            {
                                lista.Add(dz1);
                            }
                        }
                        int count1 = 0;
                        foreach (EGB_DzialkaEwidencyjna dz1 in lista)
                        {
                            var działka1 = ntsDzialki[dz1.Id];
                            if (działka is not null && działka1 is not null)
                            {
                                // Both parcels of an identical pair are reported, each from its
                                // own pass. The value is the shared geometry as WKT.
                                if (działka.Equals(działka1))
                                {
                                    count1++;
                                    // An error is raised at the first equal neighbour; break keeps it
                                    // to at most one error per parcel.
                                    if (count1 > 0)
                                    {
                                        DopiszBlad(Errors, dz, addErrors, new Blad(KatalogBledow.BladKatalogowy(79), dz, "Geometria", działka.AsText()));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dz.Id, numer++, count));
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_80
        /// </summary>
        public List<Blad> MJEGiB_80(bool addErrors = true)
        {
            int count = dzialki.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dz in dzialki.Values)
            {
                if (dz.Geometria != null)
                {
                    // Each ring returned by ST_DumpRings is tested on its own. A parcel can
                    // therefore get several errors, each naming one offending ring as WKT.
                    var ringsDz = ST_DumpRings(dz.Geometria);
                    foreach (LinearRing linearRing in ringsDz)
                    {
                        if (linearRing is not null)
                        {
                            // IsSelfIntersects decides per ring. Rings that are null are skipped.
                            if (IsSelfIntersects(linearRing))
                            {
                                DopiszBlad(Errors, dz, addErrors, new Blad(KatalogBledow.BladKatalogowy(80), dz, "Geometria", linearRing.ToWKT()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dz.Id, numer++, count));
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_81
        /// </summary>
        public List<Blad> MJEGiB_81(bool addErrors = true)
        {
            int count = dzialki.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dz in dzialki.Values)
            {
                if (dz.Geometria != null)
                {
                    // Duplicate vertices from the exterior ring and every interior ring are
                    // gathered into one list. The parcel then gets at most one error, with all the
                    // positions in its value.
                    var lista = new DirectPositionList();
                    lista.AddRange(FindVerticeDupliactes(dz.Geometria.Exterior.Coordinates));
                    foreach (Interior sm in dz.Geometria.Interiors)
                    {
                        lista.AddRange(FindVerticeDupliactes(sm.Coordinates));
                    }
                    // An empty list means no ring had a repeated vertex, and nothing is reported.
                    if (lista.Count > 0)
                    {
                        DopiszBlad(Errors, dz, addErrors, new Blad(KatalogBledow.BladKatalogowy(81), dz, "Geometria", lista.ToString()));
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dz.Id, numer++, count));
            }
            return Errors;
        }

        /// <summary>
        /// procedura: MJEGiB_82
        /// </summary>
        public List<Blad> MJEGiB_82(bool addErrors = true)
        {
            int count = dzialki.Count;
            int numer = 1;
            List<Blad> Errors = new List<Blad>();
            foreach (EGB_DzialkaEwidencyjna dz in dzialki.Values)
            {
                if (dz.Geometria != null)
                {
                    // This works like check 80 ring by ring, but it tests IsSelfOverlaps instead
                    // of self-intersection.
                    var ringsDz = ST_DumpRings(dz.Geometria);
                    foreach (LinearRing linearRing in ringsDz)
                    {
                        if (linearRing is not null)
                        {
                            if (IsSelfOverlaps(linearRing))
                            {
                                DopiszBlad(Errors, dz, addErrors, new Blad(KatalogBledow.BladKatalogowy(82), dz, "Geometria", linearRing.ToWKT()));
                            }
                        }
                    }
                }
                // Progress is raised for every parcel, whether or not it has a geometry.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dz.Id, numer++, count));
            }
            return Errors;
        }
        #endregion
    }
}
