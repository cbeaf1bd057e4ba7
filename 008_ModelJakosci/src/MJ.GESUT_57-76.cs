/*
 * Runs a group of quality checks on utility line objects (przewód) and their related devices and
 * casings. Each public MJGESUT_NN method returns a list of Blad entries and, when addErrors is
 * set, also records them through DopiszBlad or DopiszBledy. Geometry is read from the ntsGES_*
 * dictionaries keyed by object Id, and candidate neighbours come from the shared
 * spatialIndexGESUT, whose entries carry their source object in UserData, so both must be filled
 * before any check runs. Some rules hand off to shared helpers, some to manual control through
 * KontrolaManualna, and some return an empty list. Most loops raise MJNoticeForProcedure with the
 * object Id, a running counter and a total, for progress reporting.
 */
using ExControls;
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GESUT.Interface;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.Strtree;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Envelope = NetTopologySuite.Geometries.Envelope;
using Point = NetTopologySuite.Geometries.Point;

namespace ModelJakosci
{
    public partial class MJ
    {

        #region GESUT 

        #region 3.3.1.1. Reguły prawne dotyczące przewodu

        #region 3.3.1.1.1. Reguły prawne ogólne

        #region 3.3.1.1.1.1. Reguły kodowe


        #endregion

        #region 3.3.1.1.1.2. Reguły topologiczne

        #region GESUT.MJ.GESUT.057 Sprawdzenie, czy przewód i jego obudowa przebiegają zdwojeniach geometrycznie

        /// <summary>
        /// GESUT.MJ.GESUT.057 Sprawdzenie, czy przewód i jego obudowa przebiegają zdwojeniach geometrycznie
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_57(Boolean addErrors = true)
        {
            // Rule 57 runs the generic endpoint check once for each of the ten line types and
            // gathers every result here, pairing each type with the attribute comparer that fits
            // its properties.
            List<Blad> errors = new List<Blad>();

            // These comparers become additionalComparer: compareSrednica matches diameters,
            // compareKablowe matches bundle and wire count, and compareWymiarowane matches
            // vertical and horizontal dimensions; sewer lines must pass both the diameter and the
            // dimension test.
            Func<IPrzewodZeSrednica, IPrzewodZeSrednica, Boolean> compareSrednica = (a, b) => a.Srednica.Equals(b.Srednica);
            Func<IPrzewodKablowy, IPrzewodKablowy, Boolean> compareKablowe = (a, b) => a.Wiazka.Equals(b.Wiazka) && a.LiczbaPrzewodow.Equals(b.LiczbaPrzewodow);
            Func<IPrzewodWymiarowany, IPrzewodWymiarowany, Boolean> compareWymiarowane = (a, b) => a.WymiarPionowy.Equals(b.WymiarPionowy) && a.WymiarPoziomy.Equals((b.WymiarPoziomy));

            //PrzewodBenzynowy
            errors.AddRange(MJGESUT_57<GES_PrzewodBenzynowy>(gES_PrzewodyBenzynowe.ToList<GES_PrzewodBenzynowy>(), compareSrednica, addErrors));
            //PrzewodCieplowniczy
            errors.AddRange(MJGESUT_57<GES_PrzewodCieplowniczy>(gES_PrzewodyCieplownicze.ToList<GES_PrzewodCieplowniczy>(), compareSrednica, addErrors));
            //PrzewodElektroenergetyczny
            errors.AddRange(MJGESUT_57<GES_PrzewodElektroenergetyczny>(gES_PrzewodyElektroenergetyczne.ToList<GES_PrzewodElektroenergetyczny>(), compareKablowe, addErrors));
            //PrzewodGazowy
            errors.AddRange(MJGESUT_57<GES_PrzewodGazowy>(gES_PrzewodyGazowe.ToList<GES_PrzewodGazowy>(), compareSrednica, addErrors));
            //PrzewodInny
            errors.AddRange(MJGESUT_57<GES_PrzewodInny>(gES_PrzewodyInne.ToList<GES_PrzewodInny>(), compareSrednica, addErrors));
            //PrzewodKanalizacyjny
            errors.AddRange(MJGESUT_57<GES_PrzewodKanalizacyjny>(gES_PrzewodyKanalizacyjne.ToList<GES_PrzewodKanalizacyjny>(), (a, b) => compareSrednica(a, b) && compareWymiarowane(a, b), addErrors));
            //PrzewodNaftowy
            errors.AddRange(MJGESUT_57<GES_PrzewodNaftowy>(gES_PrzewodyNaftowe.ToList<GES_PrzewodNaftowy>(), compareSrednica, addErrors));
            //PrzewodNiezidentyfikowany
            errors.AddRange(MJGESUT_57<GES_PrzewodNiezidentyfikowany>(gES_PrzewodyNiezidentyfikowane.ToList<GES_PrzewodNiezidentyfikowany>(), compareSrednica, addErrors));
            //PrzewodTelekomunikacyjny
            errors.AddRange(MJGESUT_57<GES_PrzewodTelekomunikacyjny>(gES_PrzewodyTelekomunikacyjne.ToList<GES_PrzewodTelekomunikacyjny>(), compareKablowe, addErrors));
            //PrzewodWodociagowy
            errors.AddRange(MJGESUT_57<GES_PrzewodWodociagowy>(gES_PrzewodyWodociagowe.ToList<GES_PrzewodWodociagowy>(), compareSrednica, addErrors));

            // Holds the results of all ten passes; the per-type calls already recorded them when
            // addErrors was true.
            return errors;
        }

        /// <summary>
        /// Checks the first and last coordinate of each line in collection against other lines of
        /// the same type, through the private point overload. Unlike the public method, addErrors
        /// defaults to false here.
        /// </summary>
        public List<Blad> MJGESUT_57<T>(IEnumerable<T> collection, Func<T, T, Boolean> additionalComparer, Boolean addErrors = false) where T : GES_Przewod
        {
            // A null comparer becomes one that always returns true, so only the attributes shared
            // by every line type decide the match.
            if (additionalComparer == null)
                additionalComparer = (a, b) => true;

            // i is the total and j the 1-based position passed to progress events; Count() walks
            // the collection once before the main loop.
            Int32 i = collection.Count(), j = 1;

            List<Blad> errors = new List<Blad>();

            foreach (var item in collection)
            {
                // Items with no geometry skip the check but still report progress below.
                if (item.Geometria != null)
                {
                    // The NTS geometry is looked up by Id, so the dictionary must hold an entry
                    // for every item whose Geometria is set.
                    Geometry geom = ntsGES_Przewody[item.Id];
                    if (geom != null)
                    {
                        // Each endpoint is wrapped as a Point that carries the line itself in
                        // UserData; the point overload casts it back to T to know which line it
                        // belongs to and to leave that line out of its own neighbours.
                        Point a = new Point(geom.Coordinates.First());
                        a.UserData = item;

                        Point b = new Point(geom.Coordinates.Last());
                        b.UserData = item;

                        // T is inferred from additionalComparer, so the neighbour search is
                        // limited to the same concrete line type.
                        var blad = MJGESUT_57(a, additionalComparer);
                        if (blad != null)
                        {
                            // The start-point error is recorded as returned, with an empty detail
                            // string.
                            DopiszBlad(errors, item, addErrors, blad);
                        }
                        blad = MJGESUT_57(b, additionalComparer);
                        if (blad != null)
                        {
                            // For the end point a new Blad is built with code 3057 and the line
                            // geometry as WKT, or "" when there is none. A line that qualifies at
                            // both ends therefore yields two entries.
                            DopiszBlad(errors, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3057), item, nameof(item.Geometria), (item as GES_Przewod)?.Geometria?.ToWKT() ?? ""));
                        }
                    }
                }
                // Progress is raised once per item, whether or not it was checked.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, j++, i));
            }

            return errors;
        }

        /// <summary>
        /// Two person records count as equal when both are null, or when both are set and all eight
        /// listed properties match under ==; if exactly one is null the result is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        Boolean Porownaj(GES_DaneOsoby a, GES_DaneOsoby b)
        {
            return (a == null && b == null) || 
                (a != null && b != null &&
                a.Adres == b.Adres &&
                a.AdresPRG == b.AdresPRG &&
                a.Email == b.Email &&
                a.ImieNazwisko == b.ImieNazwisko &&
                a.Informacja == b.Informacja &&
                a.NazwaPelna == b.NazwaPelna &&
                a.NazwaSkrocona == b.NazwaSkrocona &&
                a.Telefon == b.Telefon);
        }

        /// <summary>
        /// Returns a 3057 error when exactly one other line of type T touches the point and every
        /// compared attribute matches; otherwise it returns null. Zero touching lines (a free end)
        /// and two or more (a junction) are never flagged. Example: if lines A and B meet end to
        /// end with identical attributes, A's endpoint yields an error; if a third line C meets
        /// them at the same point, none does.
        /// </summary>
        Blad MJGESUT_57<T>(Point point, Func<T, T, Boolean> additionalComparer) where T : GES_Przewod
        {
            Blad blad = null;
            T przewod = (T)point.UserData;
            // Query only matches by envelope, so Intersects then filters to the geometries that
            // really touch the point. The type test keeps the same concrete type, and the Id test
            // drops the line itself.
            var ints = (from x in spatialIndexGESUT.Query(point.EnvelopeInternal)
                             where x.UserData  is T && (x.UserData as T).Id != przewod.Id
                             where x.Intersects(point)
                             select x).ToList();
            // The exact-count test is what tells a plain continuation apart from a branching node.
            if (ints.Count() == 1)
            {
                var item = (T)ints.First().UserData;
                // The nested tests compare source, existence, operation, function and route, then
                // the type-specific comparer, then the owner and representative records through
                // Porownaj. Any mismatch leaves blad null.
                if (przewod.Zrodlo == item.Zrodlo)
                {
                    if (przewod.Istnienie == item.Istnienie)
                    {
                        if (przewod.Eksploatacja == item.Eksploatacja)
                        {
                            if (przewod.Funkcja == item.Funkcja)
                            {
                                if (przewod.Przebieg == item.Przebieg)
                                {
                                    if (additionalComparer(przewod, item))
                                    {
                                        if (Porownaj(przewod.Wladajacy, item.Wladajacy))
                                        {
                                            if (Porownaj(przewod.Przedstawiciel, item.Przedstawiciel))
                                            {
                                                // The error refers to the line that owns the point
                                                // and carries an empty detail string.
                                                blad = new Blad(KatalogBledow.BladKatalogowy(3057), przewod, nameof(przewod.Geometria), "");
                                            }
                                        }
                                    }
                                    
                                }
                            }
                        }  
                    }
                }
            }

            return blad;
        }
        #endregion

        #region GESUT.MJ.GESUT.058 Sprawdzenie, czy przewód i jego obudowa są na właściwych warstwach
        /// <summary>
        /// GESUT.MJ.GESUT.058
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_58(Boolean addErrors = true)
        {
            // Rule 58 performs no check and returns an empty list whatever addErrors is.
            return new List<Blad>();
        }

        #endregion

        #region GESUT.MJ.GESUT.059 Sprawdzenie, czy przewód i jego obudowa nie mają błędnej topologii
        /// <summary>
        /// GESUT.MJ.GESUT.059
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_59(Boolean addErrors = true)
        {
            //możliwa do wykonania wyłącznie manualnie
            return KontrolaManualna(addErrors, 3059);
        }
        #endregion

        #region GESUT.MJ.GESUT.060 Sprawdzenie przylegania obiektu GES_Przewod 
        /// <summary>
        /// GESUT.MJ.GESUT.060 Sprawdzenie przylegania obiektu GES_Przewod 
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_60(Boolean addErrors = true)
        {
            // Rule 60 passes every line, a geometry lookup, the shared index, the topology
            // tolerance and code 3060 to the generic adjacency helper.
            List<Blad> errors = new List<Blad>();

            errors.AddRange(ZbadajPrzylegajaceObiekty<GES_Przewod>(gES_Przewody, x =>
            {
                // Ids with no NTS geometry give null to the helper instead of a lookup on a
                // missing key.
                if (!ntsGES_Przewody.ContainsKey(x.Id))
                    return null;
                return ntsGES_Przewody[x.Id];

            }, spatialIndexGESUT, mjParams.TolerancjaTopologii, 3060));

            // Errors are recorded in one batch, after the helper has returned all of them.
            if (addErrors)
                DopiszBledy(errors);

            return errors;

        }
        #endregion

        #region GESUT.MJ.GESUT.061 Sprawdzenie relacji określającej umiejscowienie urządzenia technicznego 
        /// <summary>
        /// GESUT.MJ.GESUT.061 Sprawdzenie relacji określającej umiejscowienie urządzenia technicznego 
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_61(Boolean addErrors = true)
        {
            List<Blad> errors = new List<Blad>();
            Int32 i = 1;
            Int32 j = gES_Przewody.Count;

            // Rule 61 walks the network devices; a device with no geometry entry, or with a null
            // geometry, is skipped and raises no progress event.
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia item in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {
                if (ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia.ContainsKey(item.Id))
                {
                    var geometriaUrzadzeniaTech = ntsGES_UrzadzeniaTechniczneZwiazaneZSiecia[item.Id];
                    if (geometriaUrzadzeniaTech != null)
                    {
                        // For point devices only the query envelope is widened by
                        // TolerancjaTopologii, so lines lying near the point are fetched; the
                        // intersect tests below still use the unbuffered geometry. Example: a
                        // point at (100,200) with tolerance 0.1 queries the box from 99.9 to 100.1
                        // by 199.9 to 200.1.
                        Envelope env = (item.Geometria is SytaVio.GML.Geometry.Point ? geometriaUrzadzeniaTech.Buffer(mjParams.TolerancjaTopologii) : geometriaUrzadzeniaTech).EnvelopeInternal;
                        // Gathers every point of every candidate line that intersects the device
                        // geometry, and one line may add several. The Any filter drops lines with
                        // no such point before SelectMany collects the points.
                        NetTopologySuite.Geometries.Point[] intersectedClosePoints = spatialIndexGESUT.Query(env)
                            .Where(x => x.UserData is GES_Przewod)
                            .Where(przewod => GetPoints(przewod).Any(pkt => pkt.Intersects(geometriaUrzadzeniaTech)))
                            .SelectMany(x => GetPoints(x).Where(y => y.Intersects(geometriaUrzadzeniaTech)))
                            .ToArray();
                        // All pairs are compared, and the first pair that is not topologically
                        // equal ends both loops. With zero or one point the loops never run and
                        // the flag stays true. Example: points (1,1), (1,1), (2,2) fail on the
                        // pair at indexes 0 and 2.
                        bool areAllIntersectionPointsTheSame = true;
                        for (int pid1 = 0; pid1 < intersectedClosePoints.Length - 1; pid1++)
                        {
                            var p1 = intersectedClosePoints[pid1];
                            for (int pid2 = pid1 + 1; pid2 < intersectedClosePoints.Length; pid2++)
                            {
                                var p2 = intersectedClosePoints[pid2];
                                if (!p1.EqualsTopologically(p2))
                                {
                                    areAllIntersectionPointsTheSame = false;
                                    break;
                                }
                            }
                            if (!areAllIntersectionPointsTheSame)
                            {
                                // Leaves the outer loop as well once a differing pair is found.
                                break;
                            }
                        }

                        // An error is raised when the touching points differ, or when any point
                        // fails the Within test against its own centroid.
                        if (intersectedClosePoints.Any(x => !x.Within(x.Centroid)) || !areAllIntersectionPointsTheSame)
                        {
                            // The detail holds the device geometry as WKT, or "" when it has none.
                            var blad = new Blad(KatalogBledow.BladKatalogowy(3061), item, nameof(item.Geometria), item?.Geometria?.ToWKT() ?? "");
                            DopiszBlad(errors, item, addErrors, blad);
                        }

                        // Progress is counted only for devices that reached this check.
                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, i++, j));
                    }
                }
            }

            return errors;
        }
        #endregion

        #endregion

        #region 3.3.1.1.1.3. Reguły atrybutowe

        #region GESUT.MJ.GESUT.062 Sprawdzenie powiazania obiektow GES_ObudowyPrzewodu z obiektami GES_Przewod
        /// <summary>
        /// GESUT.MJ.GESUT.062 Sprawdzenie powiazania obiektow GES_ObudowyPrzewodu z obiektami GES_Przewod
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_62(Boolean addErrors = true)
        {
            List<Blad> errors = new List<Blad>();

            // Rule 62 hands casings and lines to the generic two-type adjacency helper with code
            // 3062, then records its results in one batch.
            errors.AddRange(ZbadajPrzyleganieObiektow<GES_ObudowaPrzewodu, GES_Przewod>(spatialIndexGESUT, 3062));

            if (addErrors)
                DopiszBledy(errors);

            return errors;
        }
        #endregion

        #region GESUT.MJ.GESUT.063 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_ObudowyPrzewodu
        /// <summary>
        /// GESUT.MJ.GESUT.063 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_ObudowyPrzewodu
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_63(Boolean addErrors = true)
        {
            // Rule 63 is left to manual control under code 3063.
            return KontrolaManualna(addErrors, 3063);
        }
        #endregion

        #region GESUT.MJ.GESUT.064 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_DaneOsoby
        /// <summary>
        /// GESUT.MJ.GESUT.064
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_64(Boolean addErrors = true)
        {
            // Rule 64 is left to manual control under code 3064.
            return KontrolaManualna(addErrors, 3064);

        }
        #endregion

        #region GESUT.MJ.GESUT.065 Sprawdzenie przyleganie obiektow GES_PrzewodBenzynowy
        /// <summary>
        /// GESUT.MJ.GESUT.065 Sprawdzenie przyleganie obiektow GES_PrzewodBenzynowy
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_65(Boolean addErrors = true)
        {
            // Rule 65 runs the shared adjacency check on petrol lines with code 3065 and passes
            // addErrors through.
            return SprawdzPrzewodyPrzylegajace(gES_PrzewodyBenzynowe.ToList<GES_PrzewodBenzynowy>(), 3065, addErrors);
        }
        #endregion

        #region GESUT.MJ.GESUT.066 Sprawdzenie przyleganie obiektow GES_PrzewodCieplowniczy
        /// <summary>
        /// GESUT.MJ.GESUT.066 Sprawdzenie przyleganie obiektow GES_PrzewodCieplowniczy
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_66(Boolean addErrors = true)
        {
            // Rule 66 performs no check and returns an empty list.
            return new List<Blad>();
        }
        #endregion

        #region GESUT.MJ.GESUT.067 Sprawdzenie przyleganie obiektow GES_PrzewodKanalizacyjny
        /// <summary>
        /// GESUT.MJ.GESUT.067 Sprawdzenie przyleganie obiektow GES_PrzewodKanalizacyjny
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_67(Boolean addErrors = true)
        {
            // Rule 67 performs no check and returns an empty list.
            return new List<Blad>();
        }
        #endregion

        #region GESUT.MJ.GESUT.068 Reguła poprawności średnicy przewodu benzynowego

        /// <summary>
        /// GESUT.MJ.GESUT.068 Reguła poprawności średnicy przewodu benzynowego
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_68(Boolean addErrors = true)
        {
            // Rule 68 keeps petrol line diameters within 6 to 1000 inclusive.
            Int32 i = gES_PrzewodyBenzynowe.Count, j = 1;

            List<Blad> errors = new List<Blad>();

            foreach (GES_PrzewodBenzynowy item in gES_PrzewodyBenzynowe.Values)
            {
                // A missing diameter is not checked.
                if (item.Srednica.HasValue)
                {
                    // Example: 5 and 1001 are flagged, while 6 and 1000 pass.
                    if (item.Srednica < 6 || item.Srednica > 1000)
                    {
                        // The detail is the diameter as text.
                        DopiszBlad(errors, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3068), item, nameof(item.Srednica), item.Srednica.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, j++, i));
            }

            return errors;
        }

        #endregion

        #region GESUT.MJ.GESUT.069 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_PrzewodBenzynowy
        /// <summary>
        /// GESUT.MJ.GESUT.069
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_69(Boolean addErrors = true)
        {
            // Rule 69 is left to manual control under code 3069.
            return KontrolaManualna(addErrors, 3069);
        }
        #endregion

        #region GESUT.MJ.GESUT.070 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_PrzewodBenzynowy dla rodzaju przewodu

        /// <summary>
        /// GESUT.MJ.GESUT.070 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_PrzewodBenzynowy dla rodzaju przewodu
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_70(Boolean addErrors = true)
        {
            Int32 i = gES_PrzewodyBenzynowe.Count, j = 1;
            List<Blad> errors = new List<Blad>();


            foreach (GES_PrzewodBenzynowy item in gES_PrzewodyBenzynowe.Values)
            {
                // Rule 70 flags every petrol line whose line kind is anything other than
                // nieokreslono. Because RodzajPrzewodu is nullable, a null value also differs from
                // nieokreslono and is flagged.
                if (item.RodzajPrzewodu != GES_RodzPrzewodu.nieokreslono)
                {
                    // The detail is the kind's text when it is set, and otherwise the text of its
                    // nil reason.
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3070), item, "RodzajPrzewodu", item.RodzajPrzewodu.HasValue ? item.RodzajPrzewodu.GetValue() : Dictionaries.GetValue(item.RodzajPrzewodu_nilReason));

                    DopiszBlad(errors, item, addErrors, blad);
                }

                // Progress is raised for every petrol line, flagged or not.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, j++, i));
            }

            return errors;
        }

        #endregion

        #region GESUT.MJ.GESUT.071 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_PrzewodBenzynowy dla Przebiegu

        /// <summary>
        /// GESUT.MJ.GESUT.071 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_PrzewodBenzynowy dla Przebiegu
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_71(Boolean addErrors = true)
        {
            Int32 i = gES_PrzewodyBenzynowe.Count, j = 1;
            List<Blad> errors = new List<Blad>();

            foreach (GES_PrzewodBenzynowy item in gES_PrzewodyBenzynowe.Values)
            {
                // Rule 71 flags every petrol line whose route is not podlaczenie.
                if (item.Przebieg != GES_Przebieg.podlaczenie)
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3071), item, nameof(item.Przebieg), item.RodzajPrzewodu != null ? item.Przebieg.GetValue() : Dictionaries.GetValue(item.Przebieg));

                    DopiszBlad(errors, item, addErrors, blad);
                }

                // Progress is raised for every petrol line.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, j++, i));
            }

            return errors;
        }
        #endregion

        #region GESUT.MJ.GESUT.075 Sprawdzenie pcorawności wprowadzenia wartości atrybutu Srednica dla obiektu klasy PrzewodCieplowniczy

        /// <summary>
        /// GESUT.MJ.GESUT.075 Sprawdzenie pcorawności wprowadzenia wartości atrybutu Srednica dla obiektu klasy PrzewodCieplowniczy
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_75(Boolean addErrors = true)
        {
            // Rule 75 is the heating-line counterpart of rule 68, with a wider upper limit.
            Int32 i = gES_PrzewodyCieplownicze.Count, j = 1;
            List<Blad> errors = new List<Blad>();

            foreach (GES_PrzewodCieplowniczy item in gES_PrzewodyCieplownicze.Values)
            {
                if (item.Srednica.HasValue)
                {
                    // Example: 2000 passes and 2001 is flagged; a missing diameter is not checked.
                    if (item.Srednica < 6 || item.Srednica > 2000)
                    {
                        DopiszBlad(errors, item, addErrors, new Blad(KatalogBledow.BladKatalogowy(3075), item, nameof(item.Srednica), item.Srednica.ToString()));
                    }
                }

                // Progress is raised for every heating line.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(item.Id, j++, i));
            }

            return errors;
        }
        #endregion

        #region GESUT.MJ.GESUT.072 Sprawdzenie przyleganie obiektów PrzewodCieplowniczy

        /// <summary>
        /// GESUT.MJ.GESUT.072 Sprawdzenie przyleganie obiektów PrzewodCieplowniczy
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_72(Boolean addErrors = true)
        {
            // Rule 72 runs the shared adjacency check on heating lines with code 3072.
            return SprawdzPrzewodyPrzylegajace(gES_PrzewodyCieplownicze.ToList<GES_PrzewodCieplowniczy>(), 3072, addErrors);
        }
        #endregion


        #region GESUT.MJ.GESUT.073 Reguła poprawności rodzaju przewodu GES_PrzewodElektroenergetyczny
        /// <summary>
        /// GESUT.MJ.GESUT.073 Reguła poprawności rodzaju przewodu
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_73(Boolean addErrors = true)
        {
            // Rule 73 performs no check and returns an empty list.
            return new List<Blad>();
        }
        #endregion

        #region GESUT.MJ.GESUT.074 Sprawdzenie przyleganie obiektów GES_PrzewodElektroenergetyczny
        /// <summary>
        /// GESUT.MJ.GESUT.074 Sprawdzenie przyleganie obiektów GES_PrzewodElektroenergetyczny
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_74(Boolean addErrors = true)
        {
            // Rule 74 performs no check and returns an empty list.
            return new List<Blad>();
        }
        #endregion

        #region GESUT.MJ.GESUT.076 Sprawdzenie poprawności wprowadzonych wartości kodowych na obiektach GES_PrzewodCieplowniczy
        /// <summary>
        /// GESUT.MJ.GESUT.076
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJGESUT_76(Boolean addErrors = true)
        {
            // Rule 76 is left to manual control under code 3076.
            return KontrolaManualna(addErrors, 3076);
        }
        #endregion

        #endregion

        #endregion


        #endregion

        #endregion
    }
}
