/*
 * Quality checks for GESUT data. Each public MJGESUT_ method walks one loaded collection, either
 * gES_PunktyOOkreslonejWysokosci or gES_KorytarzePrzesylowe, and tests one rule. Each failure
 * becomes a Blad with a KatalogBledow catalogue number, passed to DopiszBlad together with the
 * caller's addErrors flag. Most methods raise MJNoticeForProcedure with the object id, a 1-based
 * running index and the collection size, so a listener can follow progress. Geometry checks read
 * prebuilt NetTopologySuite shapes from ntsGES_KorytarzePrzesylowe and candidate neighbours from
 * spatialIndexGESUT, so both must already be filled. Generic private helpers check namespace
 * format, identifier uniqueness and StartObiekt consistency for any cached versioned feature type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SytaVio;
using SytaVio.GESUT;
using System.Linq;
using SytaVio.EGiB;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using System.Text.RegularExpressions;
using NetTopologySuite.Precision;
using MigracjaDanych;
using ExControls;
using NetTopologySuite.Index.Quadtree;
using NetTopologySuite.Index.Strtree;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// Reports each point whose RzednaGory is zero or negative. RzednaGory is nullable (the
        /// checks below test HasValue), so a null makes the lifted &lt;= comparison false and is
        /// not reported. The error carries the point's geometry as WKT, or an empty string when
        /// there is none.
        /// </summary>
        public List<Blad> MJGESUT_265(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int indexEssProcedure = 1;
            int count = gES_PunktyOOkreslonejWysokosci.Count;

            foreach (GES_PunktOOkreslonejWysokosci punkt in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (punkt.RzednaGory <= 0)
                {
                    DopiszBlad(bledy, punkt, addErrors, new Blad(KatalogBledow.BladKatalogowy(3265), punkt, nameof(GES_PunktOOkreslonejWysokosci.Geometria), punkt?.Geometria?.ToWKT() ?? ""));
                }

                // Progress is raised after every point, whether it was reported or not, with a
                // 1-based index; for 3 points the listener sees 1/3, 2/3 and 3/3.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(punkt.Id, indexEssProcedure++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Same pattern as MJGESUT_265, but for RzednaDolu under catalogue number 3266; null values
        /// are passed over in the same way.
        /// </summary>
        public List<Blad> MJGESUT_266(bool addErrors = true)
        {
            var bledy = new List<Blad>();            
            int indexEssProcedure = 1;
            int count = gES_PunktyOOkreslonejWysokosci.Count;

            foreach (GES_PunktOOkreslonejWysokosci punkt in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (punkt.RzednaDolu <= 0)
                {
                    DopiszBlad(bledy, punkt, addErrors, new Blad(KatalogBledow.BladKatalogowy(3266), punkt, nameof(GES_PunktOOkreslonejWysokosci.Geometria), punkt?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(punkt.Id, indexEssProcedure++, count));
            }

            return bledy;
        }

        // przyjmij że wartości geometryczne podane jako wartość rzędnej w RzednaGory mieszczą się w przedziale 2*odchylenie standardowe od średniej arytmetycznej.  
        // odchylenie standardowe: https://pl.wikipedia.org/wiki/Odchylenie_standardowe
        public List<Blad> MJGESUT_267(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int count = gES_PunktyOOkreslonejWysokosci.Count;
            int indexEssProcedure = 1;

            /* https://github.com/dotnet/runtime/blob/main/src/libraries/System.Linq/src/System/Linq/StandardDeviation.cs */
            double mean = 0;
            double sn = 0;
            // Only points that have a RzednaGory value enter the statistics. Nulls are dropped
            // before the mean and deviation are computed, so they neither pull the mean nor count
            // in the divisor.
            var elements = gES_PunktyOOkreslonejWysokosci.ToList<GES_PunktOOkreslonejWysokosci>().Select(x => x.RzednaGory).Where(x => x.HasValue).Cast<double>().ToArray();

            // A single-pass running update. The mean moves toward each new value by their
            // difference divided by the count so far. sn grows by the product of the value's
            // distance from the new mean and from the old one, which sums squared deviations
            // without a second pass. For 10, 12, 14 the mean goes 10, 11, 12 and sn goes 0, 2, 8.
            for (int index = 0; index < elements.Length; index++)
            {
                double oldMean = mean;
                mean += (elements[index] - mean) / (index + 1);
                sn += (elements[index] - mean) * (elements[index] - oldMean);
            }

            // Dividing by the number of values gives the population deviation. For the example,
            // sqrt(8/3) is about 1.63, so the band is 12 plus or minus about 3.27 and none of the
            // three is reported. With no values this is 0/0, so stdDev is NaN and the test below
            // is false for every point.
            double stdDev = Math.Sqrt(sn / elements.Length);

            foreach (GES_PunktOOkreslonejWysokosci punkt in gES_PunktyOOkreslonejWysokosci.Values)
            {
                // A point is reported only when it has a value lying strictly more than two
                // deviations from the mean. When all values are equal, stdDev is 0 and nothing
                // exceeds it.
                if (punkt.RzednaGory.HasValue && Math.Abs(punkt.RzednaGory.Value - mean) > 2 * stdDev)
                {
                    DopiszBlad(bledy, punkt, addErrors, new Blad(KatalogBledow.BladKatalogowy(3267), punkt, nameof(GES_PunktOOkreslonejWysokosci.RzednaGory), punkt.RzednaGory.ToString()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(punkt.Id, indexEssProcedure++, count));
            }

            return bledy;
        }

        // przyjmij że wartości geometryczne podane jako wartość rzędnej w RzednaDolu mieszczą się w przedziale 2*odchylenie standardowe od średniej arytmetycznej.
        public List<Blad> MJGESUT_268(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int count = gES_PunktyOOkreslonejWysokosci.Count;
            int indexEssProcedure = 1;

            /* https://github.com/dotnet/runtime/blob/main/src/libraries/System.Linq/src/System/Linq/StandardDeviation.cs */
            double mean = 0;
            double sn = 0;
            var elements = gES_PunktyOOkreslonejWysokosci.ToList<GES_PunktOOkreslonejWysokosci>().Select(x => x.RzednaDolu).Where(x => x.HasValue).Cast<double>().ToArray();

            for (int index = 0; index < elements.Length; index++)
            {
                double oldMean = mean;
                mean += (elements[index] - mean) / (index + 1);
                sn += (elements[index] - mean) * (elements[index] - oldMean);
            }

            double stdDev = Math.Sqrt(sn / elements.Length);

            foreach (GES_PunktOOkreslonejWysokosci punkt in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (punkt.RzednaDolu.HasValue && Math.Abs(punkt.RzednaDolu.Value - mean) > 2 * stdDev)
                {
                    // This reports under catalogue entry 3268, separate from the number used for
                    // the RzednaGory outlier check.
                    DopiszBlad(bledy, punkt, addErrors, new Blad(KatalogBledow.BladKatalogowy(3268), punkt, nameof(GES_PunktOOkreslonejWysokosci.RzednaDolu), punkt.RzednaDolu.ToString()));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(punkt.Id, indexEssProcedure++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Reports every point with no IdMaterialu; the error value is the point's geometry WKT
        /// rather than the missing attribute.
        /// </summary>
        public List<Blad> MJGESUT_269(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int indexEssProcedure = 1;
            int count = gES_PunktyOOkreslonejWysokosci.Count;

            foreach (GES_PunktOOkreslonejWysokosci punkt in gES_PunktyOOkreslonejWysokosci.Values)
            {
                if (punkt.IdMaterialu == null)
                {
                    DopiszBlad(bledy, punkt, addErrors, new Blad(KatalogBledow.BladKatalogowy(3269), punkt, nameof(GES_PunktOOkreslonejWysokosci.Geometria), punkt?.Geometria?.ToWKT() ?? ""));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(punkt.Id, indexEssProcedure++, count));
            }

            return bledy;
        }

        /* Przyjmij że wartość atrybutu Geometria klasy GES_KorytarzPrzesylowy nie jest wypełniona. */
        public List<Blad> MJGESUT_270(bool addErrors = true)
        {
            // jeżeli geometria nie jest wypełniona to obiekt nie jest importowany z dostawy.
            
            var bledy = new List<Blad>();
            // No check runs here; the method returns an empty list whatever addErrors is.
            return bledy;
        }

        // przyjmij że wartości atrybutów rzednaDolu i rzednGory klasy GES_KorytarzePrzesylowe są równe 0.
        public List<Blad> MJGESUT_271(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            // Returns an empty list without reading any corridor.
            return bledy;
        }

        /* Przyjmij że, jeżeli klasa GES_KorytarzePrzesylowe zawiera wartość atrybutu Geometria z informacją pozawysokościową, to pole IdMaterialu klasy GES_ObudowyPrzewodu w wypełnione. */
        public List<Blad> MJGESUT_272(bool addErrors = true)
        {
            // wtyczka pomija tę regułę bo przy każdym badaniu trzeabałoby za każdym razem iterować przez wszystkie przewody, znaleźć te z obiektu punktowe i dopiro
            // wtedy porównać ich id.
            var bledy = new List<Blad>();
            return bledy;
        }

        /* Przyjmij że dane geometryczne nie nakładają się na siebie w klasie GES_KorytarzePrzesylowe */
        public List<Blad> MJGESUT_273(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int indexEssProcedure = 1;
            int count = gES_KorytarzePrzesylowe.Count;

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                if (korytarz.Geometria != null)
                {
                    /* Geometria może być typu A. */
                    /* https://github.com/NetTopologySuite/NetTopologySuite/blob/develop/src/NetTopologySuite/Geometries/Geometry.cs */
                    /* https://gis.stackexchange.com/questions/149010/preferred-method-for-concerting-netts-polygon-to-raw-wkt-or-array-of-coordinat */
                    List<GES_KorytarzPrzesylowy> intersects = new List<GES_KorytarzPrzesylowy>();

                    Geometry ntsGeometry = ntsGES_KorytarzePrzesylowe[korytarz.Id];

                    if (ntsGeometry != null)
                    {
                        // The index query returns entries whose envelopes meet this corridor's
                        // envelope. The filter keeps only corridor entries other than the current
                        // one, so a corridor is never compared with itself and other object types
                        // in the shared index are ignored.
                        foreach (var ge in spatialIndexGESUT.Query(ntsGeometry.EnvelopeInternal).Where(x => x.UserData is GES_KorytarzPrzesylowy && ((GES_KorytarzPrzesylowy)x.UserData).Id != korytarz.Id))
                        {
                            // Only topologically equal shapes count, so corridors that overlap
                            // only in part pass this check. A duplicated pair is reported twice,
                            // once from each corridor's own pass, and a corridor equal to two
                            // others yields one Blad per match.
                            if (ntsGeometry != null && ge != null && ntsGeometry.EqualsTopologically(ge))
                            {
                                DopiszBlad(bledy, korytarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3273), korytarz, nameof(GES_KorytarzPrzesylowy.Geometria), ntsGeometry.AsText()));
                            }
                        }
                    }
                    // Progress here is raised only for corridors that have geometry.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
                }
            }

            return bledy;
        }

        /// <summary>
        /// Compares each corridor that has geometry with the other corridors found near it, using a
        /// tolerance buffer.
        /// </summary>
        public List<Blad> MJGESUT_274(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                if (korytarz.Geometria != null)
                {
                    Geometry ntsForStyle = ntsGES_KorytarzePrzesylowe[korytarz.Id];
                    // Buffering by TolerancjaTopologii widens the shape so that neighbours within
                    // the tolerance still intersect it; the widened envelope is what the index is
                    // queried with.
                    Geometry ntsGeometry = ntsForStyle.Buffer(mjParams.TolerancjaTopologii);

                    List<Geometry> ntsGeometryObj = new List<Geometry>();
                    ntsGeometryObj.AddRange(spatialIndexGESUT.Query(ntsGeometry.EnvelopeInternal));
                    List<Geometry> intersects = new List<Geometry>();

                    foreach (Geometry x in ntsGeometryObj.Where(x => x.UserData is GES_KorytarzPrzesylowy && ((GES_KorytarzPrzesylowy)x.UserData).Id != korytarz.Id))
                    {
                        // Each other corridor found by envelope but not intersecting the buffered
                        // shape produces its own Blad with an empty value. With a tolerance of
                        // 0.1, a neighbour 0.05 away is not reported, while one 0.5 away whose
                        // bounding box still meets the envelope is.
                        if (!x.Intersects(ntsGeometry))
                        {
                            DopiszBlad(bledy, korytarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3274), korytarz, nameof(GES_KorytarzPrzesylowy.Geometria), ""));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
            }

            return bledy;
        }

        /// <summary>
        /// Reports corridors whose shape overlaps another corridor's. Candidates come from the
        /// spatial index and are filtered to other corridors, as in MJGESUT_273.
        /// </summary>
        public List<Blad> MJGESUT_275(bool addErrors = true)
        {
            var errors = new List<Blad>();
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                if (korytarz.Geometria != null)
                {
                    Geometry ntsGeometry = ntsGES_KorytarzePrzesylowe[korytarz.Id];
                    
                    List<Geometry> ntsGeometryObj = new List<Geometry>();
                    ntsGeometryObj.AddRange(spatialIndexGESUT.Query(ntsGeometry.EnvelopeInternal));
                    List<Geometry> intersects = new List<Geometry>();

                    foreach (Geometry x in ntsGeometryObj.Where(x => x.UserData is GES_KorytarzPrzesylowy && ((GES_KorytarzPrzesylowy)x.UserData).Id != korytarz.Id))
                    {
                        // In NetTopologySuite, Overlaps is true only when both shapes have the
                        // same dimension, their interiors share some part, and neither contains
                        // the other. Corridors that merely touch, or one lying wholly inside
                        // another, are therefore not reported here.
                        if (x.Overlaps(ntsGeometry))
                        {
                            DopiszBlad(errors, korytarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3275), korytarz, nameof(GES_KorytarzPrzesylowy.Geometria), ""));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
            }

            return errors;
        }

        // przyjmij że nie istnieje sytuacja gdzie w zbiorze geometrycznym wartości posiadają jednoczesnownie tę samą wartość współrzędnej x oraz y.  
        // analogicznie do MJEGB_26 w wydaniu GESUT
        public List<Blad> MJGESUT_276(bool addErrors = true)
        {
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;
            List<Blad> errors = new List<Blad>();

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                if (korytarz.Geometria != null)
                {
                    DirectPositionList smallDistances = FindSmallDistancesSMID(korytarz.Geometria.Coordinates);

                    // Any position returned by FindSmallDistancesSMID yields a single Blad for the
                    // corridor, with the returned positions' text as the value.
                    if (smallDistances.Count > 0)
                    {
                        DopiszBlad(errors, korytarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3276), korytarz, nameof(GES_KorytarzPrzesylowy.Geometria), smallDistances.ToString()));   
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
            }

            return errors;
        }

        // przyjmij że jakość danych w klasie GES_KorytarzPrzesylowy jest zgodna z regułami poprawności definicji składni geometrycznej;
        // przyjmij że w klasie GES_KorytarzPrzesylowy nie istnieje sytuacja gdzie trzy lub więcej geometrycznych wartości tworzących jedną geometrię są współliniowe na prostej  
        public List<Blad> MJGESUT_277(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                if (korytarz.Geometria != null)
                {
                    // The geometry is split by ST_DumpRings before FindSmallAngles runs, and any
                    // returned position produces one Blad for the corridor.
                    DirectPositionList list = FindSmallAngles(ST_DumpRings(korytarz.Geometria));

                    if (list.Count > 0)
                    {
                        DopiszBlad(bledy, korytarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3277), korytarz, nameof(GES_KorytarzPrzesylowy.Geometria), list.ToString()));
                    }
                    // As in MJGESUT_273, progress is raised only for corridors that have geometry.
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
                }
            }

            return bledy;
        }

        public List<Blad> MJGESUT_278(bool addErrors = true)
        {
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;

            var bledy = new List<Blad>();

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                // Every corridor is passed to WspWUkl2000, including those without geometry; the
                // WKT value falls back to an empty string when Geometria is null.
                if (!WspWUkl2000(korytarz))
                {
                    DopiszBlad(bledy, korytarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3278), korytarz, nameof(GES_KorytarzPrzesylowy.Geometria), korytarz?.Geometria?.ToWKT() ?? ""));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
            }

            return bledy;
        }

        public List<Blad> MJGESUT_279(bool addErrors = true)
        {
            var bledy = new List<Blad>();
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                if (korytarz.Geometria != null)
                {
                    bool isPrecisionGreater = false;
                    // Scanning stops at the first position for which Prec returns more than 2. A
                    // corridor is thus reported at most once, and the value is its whole WKT, not
                    // the offending coordinate.
                    foreach (DirectPosition pos in korytarz.Geometria.Coordinates)
                    {
                        if (Prec(pos) > 2)
                        {
                            isPrecisionGreater = true;
                            break;
                        }
                    }

                    if (isPrecisionGreater)
                    {
                        DopiszBlad(bledy, korytarz, addErrors, new Blad(KatalogBledow.BladKatalogowy(3279), korytarz, nameof(GES_KorytarzPrzesylowy.Geometria), korytarz?.Geometria?.ToWKT() ?? ""));
                    }
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
                }
            }

            return bledy;
        }

        /// <summary>
        /// Delegates to KontrolaManualna with catalogue number 3280 and the caller's addErrors; no
        /// corridor is read here.
        /// </summary>
        public List<Blad> MJGESUT_280(bool addErrors = true)
        {
            //przyjmij że wartość atrybutu szerokosc klasy GES_KorytarzPrzesylowy jest zgodna z właściwościami transmiscyjnymi danego produktu;
            List<Blad> bledy = KontrolaManualna(addErrors, 3280);
            return bledy;
        }

        // przyjmij że jeżeli wartość atrybutu 'zrodlo' należy do zbioru {statutowe, nieznane, niedostepne} to wartość ta w danych musi wynosić 'null'.  
        public List<Blad> MJGESUT_281(bool addErrors = true)
        {
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;
            List<Blad> errors = new List<Blad>();

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                // Any non-null Zrodlo is reported, whatever its value. The attribute name recorded
                // is the GES_ObiektGESUT member, and the value text comes from GetEnumName.
                if (korytarz.Zrodlo != null)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3281), korytarz, nameof(GES_ObiektGESUT.Zrodlo), GetEnumName(korytarz.Zrodlo));
                    DopiszBlad(errors, korytarz, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
            }

            return errors;
        }

        public List<Blad> MJGESUT_282(bool addErrors = true)
        {
            int count = gES_KorytarzePrzesylowe.Count;
            int indexEssProcedure = 1;
            List<Blad> errors = new List<Blad>();

            foreach (GES_KorytarzPrzesylowy korytarz in gES_KorytarzePrzesylowe.Values)
            {
                // Same rule for Eksploatacja under 3282: any value that is set is reported.
                if (korytarz.Eksploatacja != null)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(3282), korytarz, nameof(GES_ObiektGESUT.Eksploatacja), GetEnumName(korytarz.Eksploatacja));   
                    DopiszBlad(errors, korytarz, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(korytarz.Id, indexEssProcedure++, count));
            }

            return errors;
        }

        // przyjmij że jeżeli wartość atrybutu 'eksploatacjaNieokreslona' należy do zbioru {wyeksploatowane, nieistniejace, nieosiagalne, uszkodzone, zdemontowane, wyinwestowane} to wartość ta w danych musi wynosić 'null'.  
        public List<Blad> MJGESUT_283(bool addErrors = true)
        {
            // Like MJGESUT_280, this method and the next two pass only a catalogue number and
            // addErrors to KontrolaManualna.
            List<Blad> bledy = KontrolaManualna(addErrors, 3283);
            return bledy;
        }

        // przyjmij że jeżeli wartość atrybutu 'status' należy do zbioru {wyinwestowane} to wartość ta w danych musi wynosić 'null'.  
        public List<Blad> MJGESUT_284(bool addErrors = true)
        {
            return KontrolaManualna(addErrors, 3284);
        }

        // wypełnienie wartością w polu 'datasetName' jest w gestii operatora a nie ksng
        public List<Blad> MJGESUT_285(bool addErrors = true)
        {
            List<Blad> bledy = KontrolaManualna(addErrors, 3285);
            return bledy;
        }

        // sprawdzenie pojedynczego zagadnienia 1234
        public List<Blad> MJGESUT_1172(bool addErrors = true)
        {
            int count = gES_ObudowyPrzewodu.Count;

            List<Blad> errors = new List<Blad>();

            // Two GES_Przewod objects are treated as matching when their Funkcja values are equal.
            // This predicate, spatialIndexGESUT and the number 1234 are passed to
            // ZbadajNadmiernaSegmentacjeObiektow.
            ZbadajNadmiernaSegmentacjeObiektow<GES_Przewod>(
                (przewod1, przewod2) => przewod1.Funkcja == przewod2.Funkcja,
                spatialIndexGESUT,
                1234);

            return errors;
        }

        /// <summary>
        /// Analiza warstwy pod kątem poprawności przestrzeni nazw
        /// </summary>
        /// <typeparam name="T">Typ obiektu przestrzennego do walidacji</typeparam>
        /// <param name="zbiorDanych">Nazwa przestrzeni nazw dla danego gatunku danych</param>
        /// <param name="numerBledu">Numer błędu w katalogu</param>
        /// <returns>Lista zawierająca błędy</returns>
        /// <exception cref="ArgumentNullException">Wartość nazwy zbioru danych jest wymagana</exception>
        private List<Blad> ZbadajPrzestrzenNazw<T>(string zbiorDanych, int numerBledu) where T : FeatureMember, IObiektWersjonowany
        {
            // A null or empty name is rejected before any feature is read, because the name forms
            // the last segment of the pattern.
            if (string.IsNullOrEmpty(zbiorDanych))
            {
                throw new ArgumentNullException(nameof(zbiorDanych));
            }

            var bledy = new List<Blad>();
            var featureCollection = GetCache<T>();
            // The pattern requires PL.PZGiK., then zero or more digits, a dot, and exactly
            // zbiorDanych at the end. zbiorDanych is inserted unescaped, so its characters keep
            // their regex meaning. With GESUT, PL.PZGiK.123.GESUT and PL.PZGiK..GESUT match, while
            // PL.PZGiK.123.GESUT.1 does not.
            var regex = new Regex("^PL\\.PZGiK\\.\\d*\\." + zbiorDanych + "$", RegexOptions.Compiled);

            foreach (T feature in featureCollection)
            {
                // A feature with no IdIIP or no namespace is checked as an empty string, which
                // never matches, so it is reported with an empty value.
                var value = ((IReferencyjnyObiektPrzestrzenny)feature)?.IdIIP?.PrzestrzenNazw ?? "";

                if (!regex.IsMatch(value))
                {
                    // Errors are added directly rather than through DopiszBlad, and no progress
                    // event is raised; this helper has no addErrors flag.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(numerBledu), feature, "przestrzenNazw", value));
                }
            }

            return bledy;
        }

        /// <summary>
        /// Reports features of type T in the cache that repeat another feature's IdIIP identity.
        /// </summary>
        private List<Blad> ZbadajUnikalnoscIdentyfikatorow<T>(int numerBledu) where T : FeatureMember, IObiektWersjonowany
        {
            List<Blad> errors = new List<Blad>();

            var featureCollection = GetCache<T>();
            HashSet<string> strings = new HashSet<string>();

            foreach (T feature in featureCollection)
            {
                // Features with no IdIIP are skipped entirely, so they can neither clash nor be
                // reported.
                if (((IReferencyjnyObiektPrzestrzenny)feature).IdIIP != null)
                {
                    string przestrzenNazw = ((IReferencyjnyObiektPrzestrzenny)feature).IdIIP.PrzestrzenNazw ?? "";
                    string lokalnyId = ((IReferencyjnyObiektPrzestrzenny)feature).IdIIP.LokalnyId ?? "";
                    string wersjaId = ((IReferencyjnyObiektPrzestrzenny)feature).IdIIP.WersjaId == null ? "" : ((IReferencyjnyObiektPrzestrzenny)feature).IdIIP.WersjaId.ToString();

                    // The key joins namespace, local id and version with no separator, and missing
                    // parts become empty strings.
                    string value = przestrzenNazw + lokalnyId + wersjaId;

                    // The first feature with a given key is recorded silently. Each later feature
                    // with the same key gets its own Blad, so three copies give two errors.
                    if (!strings.Contains(value))
                    {
                        strings.Add(value);
                    }
                    else
                    {
                        errors.Add(new Blad(
                            KatalogBledow.BladKatalogowy(numerBledu),
                            feature,
                            "idIIP",
                            value));
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Checks that every entry in a stored version list shares the StartObiekt of the list's
        /// last entry.
        /// </summary>
        private List<Blad> ZbadajSpojnoscDatyUtworzenia<T>(int numerBledu) where T : FeatureMember, IObiektWersjonowany
        {
            List<Blad> errors = new List<Blad>();

            // Only entries of obiektyWersje whose value is a List<T> are examined, so lists of
            // other types are skipped.
            foreach (var element in obiektyWersje.Where(x => x.Value is List<T>).Select(x => x.Value))
            {

                // Lists with a single entry are skipped, since there is nothing to compare.
                if (element.Count > 1)
                {
                    // The last entry's StartObiekt is the reference. Each entry whose StartObiekt
                    // differs is reported, so the last entry itself never is: for values A, A, B
                    // the first two are reported.
                    var dataUtworzenia = ((T)element.Last()).StartObiekt;

                    foreach (IObiektWersjonowany item in element)
                    {
                        T feature = (T)item;

                        if (feature.StartObiekt != dataUtworzenia)
                        {
                            errors.Add(new Blad(
                                KatalogBledow.BladKatalogowy(numerBledu),
                                feature,
                                nameof(IObiektWersjonowany.StartObiekt),
                                feature.StartObiekt.ToString()));
                        }
                    }
                }
            }

            return errors;
        }
    }
}
