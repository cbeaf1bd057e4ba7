/*
 * Runs a set of quality checks over three record collections of the partial class:
 * gES_UrzadzeniaTechniczneZwiazaneZSiecia, gES_BudowlePodziemne and gES_SlupyIMaszty. Each check
 * turns every failing record into a Blad built from a catalogue code and a detail string, and
 * returns its own new list. Most checks share one loop: walk the dictionary's values, test an
 * attribute or the geometry, and pass each error to DopiszBlad with the result list and the
 * addErrors flag. After each record they raise MJNoticeForProcedure with the record id, a running
 * 1-based counter and the collection size. Spatial checks look up the record's NetTopologySuite
 * geometry by id in the matching nts dictionary and query the shared spatialIndexGESUT, whose
 * entries carry their source record in UserData.
 */
using SytaVio;
using GESUT = SytaVio.GESUT;
using SytaVio.GML.Geometry;
using NetTopologySuite.Operation.Union;
using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Flags records of kind zaworPrzewodowy or odmaDren whose KsztaltUrzadz has no value.
        /// Other kinds are never flagged here, whatever their shape field holds.
        /// </summary>
        public List<Blad> MJGESUT_215(bool addErrors = true)
        {
            // The total is read once before the loop, so every progress notice reports the same
            // denominator alongside the 1-based counter.
            int ges_UrzadzeniaTechniczneZwiazaneZSiecia_count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int counter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_UrzadzenieTechniczneZwiazaneZSiecia item in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if (item.RodzajUrzadzenia == GESUT.GES_Urzadz.zaworPrzewodowy || item.RodzajUrzadzenia == GESUT.GES_Urzadz.odmaDren)
                {
                    if (!item.KsztaltUrzadz.HasValue)
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3215), item
                            , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                }

                // The null-conditional invoke lets the check run with no subscriber. counter++
                // passes the current value and then advances, so the first record reports 1 of
                // count.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, counter++, ges_UrzadzeniaTechniczneZwiazaneZSiecia_count));
            }

            return result;
        }

        /// <summary>
        /// Flags a record of kind zasuwa whose geometry lies inside some GES_Przewod geometry while
        /// its Zasobnik is false. A zasuwa with Zasobnik true is never flagged, even when it sits
        /// on a pipe.
        /// </summary>
        public List<Blad> MJGESUT_216(bool addErrors = true)
        {
            int ges_UrzadzeniaTechniczneZwiazaneZSiecia_count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int counter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_UrzadzenieTechniczneZwiazaneZSiecia item in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if (item.RodzajUrzadzenia == GESUT.GES_Urzadz.zasuwa)
                {
                    // When the geometry looked up by id is null, the record is skipped, and that
                    // skip also bypasses its progress notice.
                    Geometry nts = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[item.Id];
                    if (nts == null)
                        continue;

                    // The index matches on bounding boxes only, so every candidate still needs the
                    // exact Contains test below.
                    IList<Geometry> zbiory = spatialIndexGESUT.Query(nts.EnvelopeInternal);

                    bool response = true;

                    // UserData holds the source record of each indexed geometry, so the type test
                    // keeps only GES_Przewod entries from the mixed index.
                    foreach (Geometry subItem in zbiory.Where(x => x.UserData is GESUT.GES_Przewod))
                    {
                        GESUT.GES_Przewod przewod = (GESUT.GES_Przewod)subItem.UserData;

                        // Contains is asked of the candidate: the candidate must hold the record's
                        // geometry. The first such match is enough and ends the search, so at most
                        // one error is raised per record.
                        if (nts != null && subItem != null && subItem.Contains(nts) && item.Zasobnik == false)
                        {
                            response = false;
                            break;
                        }
                    }

                    if (!response)
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3216), item
                            , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, counter++, ges_UrzadzeniaTechniczneZwiazaneZSiecia_count));
            }

            return result;
        }

        /// <summary>
        /// Flags zaworPrzewodowy or odmaDren records with no Srednica, the same kinds as the shape
        /// check above. A record missing both fields fails both checks separately.
        /// </summary>
        public List<Blad> MJGESUT_217(bool addErrors = true)
        {
            int ges_UrzadzeniaTechniczneZwiazaneZSiecia_count = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count;
            int counter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_UrzadzenieTechniczneZwiazaneZSiecia item in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if ((item.RodzajUrzadzenia == GESUT.GES_Urzadz.odmaDren || item.RodzajUrzadzenia == GESUT.GES_Urzadz.zaworPrzewodowy)
                    && !item.Srednica.HasValue)
                {
                    DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3217), item
                        , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, counter++, ges_UrzadzeniaTechniczneZwiazaneZSiecia_count));
            }

            return result;
        }

        /// <summary>
        /// Flags each record whose geometry IsValid rejects. There is no null test before the call,
        /// so records without geometry are handed to IsValid as they are.
        /// </summary>
        public List<Blad> MJGESUT_218(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int counter = 1;

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (!IsValid(item.Geometria))
                {
                    DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3218), item
                       , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, counter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags a record when its geometry overlaps any other record from the same collection. The
        /// loop stops at the first hit, so a record overlapping three neighbours still gets one
        /// error.
        /// </summary>
        public List<Blad> MJGESUT_219(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int counter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    // A null lookup skips the record, including its progress notice.
                    Geometry base_item = ntsGES_BudowlePodziemne[item.Id];
                    if (base_item == null)
                        continue;

                    // The Where is lazy, so filtering to GES_BudowlaPodziemna runs while the
                    // foreach enumerates.
                    IEnumerable<Geometry> zbiory = spatialIndexGESUT.Query(base_item.EnvelopeInternal).Where(x => x.UserData is GESUT.GES_BudowlaPodziemna);
                    bool response = false;

                    foreach (Geometry subItem in zbiory)
                    {
                        // Comparing Ids drops the record's own geometry from the candidates. Under
                        // Overlaps, two squares sharing half their area count, but a square lying
                        // wholly inside another does not, and neither do two identical squares.
                        if (((GESUT.GES_BudowlaPodziemna)subItem.UserData).Id != item.Id && base_item.Overlaps(subItem))
                        {
                            response = true;
                            break;
                        }
                    }

                    if (response)
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3219), item
                            , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, counter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags records whose area is positive but below mjParams.MinimalnaPowierzchnia, and
        /// reports the area itself as the detail.
        /// </summary>
        public List<Blad> MJGESUT_220(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int counter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    Geometry nts = ntsGES_BudowlePodziemne[item.Id];

                    if (nts != null)
                    {
                        double toCheck = nts.Area;
                        // Zero area is excluded, so point or line geometries never trip this
                        // check. Example: with MinimalnaPowierzchnia 1.0, an area of 0.4 is
                        // flagged and 0 is not.
                        if (toCheck != 0 && toCheck < mjParams.MinimalnaPowierzchnia)
                        {
                            DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3220), item
                                , "Geometria", toCheck.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, counter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags a record once for every other record whose geometry Equals its own. Each partner
        /// is visited in its own turn, so a matching pair yields an error on both records.
        /// </summary>
        public List<Blad> MJGESUT_221(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int counter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    List<GESUT.GES_BudowlaPodziemna> replicas = new List<GESUT.GES_BudowlaPodziemna>();
                    Geometry base_item = ntsGES_BudowlePodziemne[item.Id];

                    if (base_item != null)
                    {
                        // Candidates come from an envelope query, and the Id comparison below
                        // keeps the record from matching itself.
                        IEnumerable<Geometry> zbiory = spatialIndexGESUT.Query(base_item.EnvelopeInternal).Where(x => x.UserData is GESUT.GES_BudowlaPodziemna);
                        foreach (Geometry subItem in zbiory)
                        {
                            // No break follows a match, so a record with two identical twins
                            // receives two errors, each carrying its WKT.
                            if (((GESUT.GES_BudowlaPodziemna)subItem.UserData).Id != item.Id && base_item != null && subItem != null && base_item.Equals(subItem))
                            {
                                DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3221), item
                                    , "Geometria", base_item.AsText()));
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, counter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags records for which SelfIntersection returns any coordinates, and lists them in the
        /// error detail.
        /// </summary>
        public List<Blad> MJGESUT_222(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int progressCounter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    List<NetTopologySuite.Geometries.Coordinate> toBlad = SelfIntersection(item.Geometria);
                    if (toBlad.Count > 0)
                    {
                        // Each coordinate is written as "X Y" and the pairs are joined with ";",
                        // so points (1,2) and (3,4) give "1 2;3 4". The number format follows the
                        // current culture.
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3222), item
                            , "Geometria", string.Join(";", toBlad.Select(x => string.Format("{0} {1}", x.X, x.Y)))));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags records where FindVerticeDupliactes finds any entries among the geometry's
        /// coordinates. The returned list's own ToString becomes the detail.
        /// </summary>
        public List<Blad> MJGESUT_223(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int progressCounter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    DirectPositionList toBlad = FindVerticeDupliactes(item.Geometria.Coordinates);
                    if (toBlad.Count > 0)
                    {
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3223), item
                            , "Geometria", toBlad.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags records for which SelfOverlaps returns coordinates, formatted the same way as the
        /// self-intersection check.
        /// </summary>
        public List<Blad> MJGESUT_224(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            int progressCounter = 1;
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    List<NetTopologySuite.Geometries.Coordinate> result_pair = SelfOverlaps(item.Geometria);
                    if (result_pair.Count > 0)
                    {
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3224), item
                            , "Geometria", string.Join(";", result_pair.Select(x => string.Format("{0} {1}", x.X, x.Y)))));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags records where FindSmallAngles returns any positions.
        /// </summary>
        public List<Blad> MJGESUT_225(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            int progressCounter = 1;
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    DirectPositionList result_pair = FindSmallAngles(item.Geometria.Coordinates);
                    if (result_pair.Count > 0)
                    {
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3225), item
                            , "Geometria", result_pair.ToString()));
                    }

                    // The notice sits inside the geometry test, so records without geometry raise
                    // no progress notice and the counter advances only for records with geometry.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
                }
            }

            return result;
        }

        /// <summary>
        /// Flags records where FindSmallDistancesSMID returns any positions, and uses that list's
        /// ToString as the detail.
        /// </summary>
        public List<Blad> MJGESUT_226(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int progressCounter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    DirectPositionList result_pair = FindSmallDistancesSMID(item.Geometria.Coordinates);
                    if (result_pair.Count > 0)
                    {
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3226), item
                            , "Geometria", result_pair.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;

        }

        /// <summary>
        /// Flags each record that WspWUkl2000 rejects. The whole record is passed in, so the helper
        /// decides how a missing geometry is treated.
        /// </summary>
        public List<Blad> MJGESUT_227(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int progressCounter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (!WspWUkl2000(item))
                {
                    DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3227), item
                        , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags records where Prec returns more than 2 for any coordinate.
        /// </summary>
        public List<Blad> MJGESUT_228(bool addErrors = true)
        {
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int progressCounter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    bool responseComplete = false;

                    // The loop stops at the first coordinate over the limit, since one is enough
                    // to flag the record.
                    foreach (DirectPosition pos in item.Geometria.Coordinates)
                    {
                        if (Prec(pos) > 2)
                        {
                            responseComplete = true;
                            break;
                        }
                    }

                    if (responseComplete)
                    {
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3228), item
                            , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                    }

                    // As in the small-angle check, progress is reported only for records that have
                    // geometry.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
                }
            }

            return result;
        }

        /// <summary>
        /// Buffers the record by mjParams.TolerancjaTopologii and checks every other record found
        /// through the buffered envelope. An error is raised for each such neighbour whose geometry
        /// misses the buffer.
        /// </summary>
        public List<Blad> MJGESUT_229(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int progressCounter = 1;

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    Geometry nts = ntsGES_BudowlePodziemne[item.Id];
                    if (nts == null)
                        continue;

                    // The buffer widens the geometry by the tolerance on every side, so the index
                    // query reaches neighbours lying up to that distance away.
                    Geometry nts_buff = nts.Buffer(mjParams.TolerancjaTopologii);
                    List<Geometry> zbiory = new List<Geometry>();

                    zbiory.AddRange(spatialIndexGESUT.Query(nts_buff.EnvelopeInternal));
                    List<Geometry> results = new List<Geometry>();

                    // Only other GES_BudowlaPodziemna records are considered, with the record's
                    // own entry excluded by Id.
                    foreach (Geometry subItem in zbiory.Where(x => x.UserData is GESUT.GES_BudowlaPodziemna && ((GESUT.GES_BudowlaPodziemna)x.UserData).Id != item.Id))
                    {
                        // Example: with a tolerance of 0.1, a neighbour whose box reaches the
                        // buffered box but whose shape lies 0.5 away gives an error with an empty
                        // detail. A neighbour within 0.1 gives none.
                        if (!subItem.Intersects(nts_buff))
                        {
                            DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3229), item
                                , "Geometria", ""));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Raises one error for every other record whose geometry overlaps this one, with no early
        /// exit. Each record of an overlapping pair is flagged in its own turn.
        /// </summary>
        public List<Blad> MJGESUT_230(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;
            int progressCounter = 1;

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.Geometria != null)
                {
                    Geometry nts = ntsGES_BudowlePodziemne[item.Id];

                    if (nts == null)
                        continue;

                    List<Geometry> zbiory = new List<Geometry>();
                    zbiory.AddRange(spatialIndexGESUT.Query(nts.EnvelopeInternal));

                    List<Geometry> results = new List<Geometry>();

                    foreach (Geometry subItem in zbiory.Where(x => x.UserData is GESUT.GES_BudowlaPodziemna && ((GESUT.GES_BudowlaPodziemna)x.UserData).Id != item.Id))
                    {
                        // Overlaps is symmetric, so asking it of the neighbour gives the same
                        // answer as asking it of the record.
                        if (subItem.Overlaps(nts))
                        {
                            DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3230), item
                                , "Geometria", ""));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Hands the missing-segment search to ZbadajBrakujaceSegmenty, using Geometria as the
        /// geometry selector and 3231 as the code. The list is then treated differently from the
        /// loop-based checks.
        /// </summary>
        public List<Blad> MJGESUT_231(bool addErrors = true)
        {
            List<Blad> result = ZbadajBrakujaceSegmenty<GESUT.GES_BudowlaPodziemna>(gES_BudowlePodziemne, x => x.Geometria, 3231);
            // The errors are passed to DopiszBledy only when addErrors is set, but the list is
            // returned either way.
            if (addErrors)
                DopiszBledy(result);

            return result;
        }

        /// <summary>
        /// Delegates to KontrolaManualna with code 3232 and returns its list unchanged. No records
        /// are examined here.
        /// </summary>
        public List<Blad> MJGESUT_232(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3232);
        }

        /// <summary>
        /// Flags wentylatornia or przepompownia records that have no RodzajSieci. Every other
        /// RodzajBudowli passes.
        /// </summary>
        public List<Blad> MJGESUT_233(bool addErrors = true)
        {
            List<Blad> result = new List<Blad>();

            int progressCounter = 1;
            int ges_BudowlePodziemne_count = gES_BudowlePodziemne.Count;

            foreach (GESUT.GES_BudowlaPodziemna item in gES_BudowlePodziemne.Values)
            {
                if (item.RodzajBudowli == GESUT.GES_RodzBud.wentylatornia || item.RodzajBudowli == GESUT.GES_RodzBud.przepompownia)
                {
                    if (!item.RodzajSieci.HasValue)
                        DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3233), item
                            , "Geometria", item?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_BudowlePodziemne_count));
            }

            return result;
        }

        /// <summary>
        /// Flags a pole or mast once for every other record at a topologically equal location that
        /// has the same RodzajSlup.
        /// </summary>
        public List<Blad> MJGESUT_234(bool addErrors = true)
        {
            int ges_SlupyIMaszty_count = gES_SlupyIMaszty.Count;
            int progressCounter = 1;

            List<Blad> result = new List<Blad>();

            foreach (GESUT.GES_SlupIMaszt item in gES_SlupyIMaszty.Values)
            {
                if (item.Geometria != null)
                {
                    List<GESUT.GES_SlupIMaszt> replicas = new List<GESUT.GES_SlupIMaszt>();
                    Geometry nts = ntsGES_SlupyIMaszty[item.Id];

                    if (nts != null)
                    {
                        // The query filter already drops the record's own entry by Id and keeps
                        // only GES_SlupIMaszt candidates.
                        IEnumerable<Geometry> zbiory = spatialIndexGESUT.Query(nts.EnvelopeInternal).Where(x => x.UserData is GESUT.GES_SlupIMaszt && ((GESUT.GES_SlupIMaszt)x.UserData).Id != item.Id);
                        foreach (Geometry subItem in zbiory)
                        {
                            GESUT.GES_SlupIMaszt item2 = (GESUT.GES_SlupIMaszt)subItem.UserData;

                            // EqualsTopologically ignores vertex order and repetition. Two masts
                            // at one point with different RodzajSlup are not flagged, while a
                            // matching pair flags both records.
                            if (nts != null && subItem != null && nts.EqualsTopologically(subItem) && item2.RodzajSlup == item.RodzajSlup)
                            {
                                DopiszBlad(result, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3234), item, "Geometria", nts.AsText()));
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, progressCounter++, ges_SlupyIMaszty_count));
            }
            return result;
        }
    }
}
