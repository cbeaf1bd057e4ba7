/*
 * Quality-model checks 5 to 20 for GESUT data. Each check is a public method that returns a new
 * list of Blad entries built from catalog codes 3005 to 3020. Checks 5 to 11 walk obiektyWersje,
 * where each key maps to the list of versions of one object. The list order is treated as lower to
 * higher version, and each check compares lifecycle dates within one version or between a version
 * and the one before it. Checks 13 to 20 walk per-type dictionaries and test whether attributes
 * are present or match a format, while check 12 only hands off to KontrolaManualna. The remaining
 * checks pass each error to DopiszBlad together with the caller's addErrors flag, and raise
 * MJNoticeForProcedure once per visited key or object with a running count so a listener can
 * follow progress.
 */
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using Npgsql;
using System.Collections.Generic;
using System.Linq;
using Bledy = SytaVio.KatalogBledow;
using NetTopologySuite.Geometries;
using NetTopologySuite;

namespace ModelJakosci
{
    public partial class MJ
    {
        /// <summary>
        /// For each version after the first in a multi-version list, compares that version's own
        /// PoczatekWersjiObiektu with its own StartObiekt. A start earlier than StartObiekt is
        /// reported under code 3005. No value from another version enters this test, so the first
        /// version is never checked here.
        /// </summary>
        public List<Blad> MJGESUT_5(bool addErrors = true)
        {
            //5	Dla każdej pary obiektów ObiektGESUT, cykl życia wersji obiektu [PoczatekWersjiObiektu] obiektu o wyższej wersji nie może być wcześniejszy niż cykl życia wersji obiektu [PoczatekWersjiObiektu] obiektu o niższej wersji 
            int total = obiektyWersje.Count;
            // i starts at 1 and is incremented after each notice, so the last notice carries i
            // equal to total.
            int i = 1;

            // DopiszBlad receives this list, the object and the caller's addErrors; what ends up
            // in the list is decided there.
            List<Blad> result = new List<Blad>();
            foreach (KeyValuePair<string, List<IObiektWersjonowany>> kvp in obiektyWersje)
            {
                List<IObiektWersjonowany> wersje = kvp.Value;
                // A single-version list holds no pair, so it is skipped but still counted for
                // progress.
                if (wersje.Count > 1)
                {
                    // Only the first version is type-tested. The foreach below casts every
                    // remaining element to GES_ObiektGESUT, and that cast throws
                    // InvalidCastException if a list mixes types.
                    if (wersje.First() is GES_ObiektGESUT)
                    {
                        foreach (GES_ObiektGESUT obiekt in wersje.Skip(1)) // Sprawdzanie wszsytkie wersje poza pierwszym obiektem
                        {
                            if (obiekt.CyklZyciaObiektu.PoczatekWersjiObiektu < obiekt.StartObiekt)
                            {
                                DopiszBlad(result, obiekt, addErrors, new Blad(Bledy.BladKatalogowy(3005), obiekt, "PoczatekWersjiObiektu", obiekt.CyklZyciaObiektu.PoczatekWersjiObiektu.ToString()));
                            }
                        }
                    }
                }
                // This call is unconditional, so progress advances by one for every key, including
                // keys that were skipped above.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(kvp.Key, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Walks neighbouring pairs: previous starts as the first version and moves forward after
        /// each test, so each version is compared only with the one just before it. A start equal
        /// to or earlier than the predecessor's start yields 3006. Example: starts 2020, 2021, 2021
        /// report only the third version.
        /// </summary>
        public List<Blad> MJGESUT_6(bool addErrors = true)
        {
            //6	Dla każdej pary obiektów ObiektGESUT, cykl życia wersji obiektu [PoczatekWersjiObiektu] obiektu o niższej wersji nie może być późniejszy lub równy cyklowi życia wersji obiektu [PoczatekWersjiObiektu] obiektu o wyższej wersji 
            int total = obiektyWersje.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (KeyValuePair<string, List<IObiektWersjonowany>> kvp in obiektyWersje)
            {
                List<IObiektWersjonowany> wersje = kvp.Value;
                if (wersje.Count > 1)
                {
                    if (wersje.First() is GES_ObiektGESUT)
                    {
                        GES_ObiektGESUT previous = (GES_ObiektGESUT)wersje.First();
                        foreach (GES_ObiektGESUT obiekt in wersje.Skip(1)) // Sprawdzanie wszsytkie wersje poza pierwszym obiektem
                        {
                            if (obiekt.CyklZyciaObiektu.PoczatekWersjiObiektu <= previous.CyklZyciaObiektu.PoczatekWersjiObiektu)
                            {
                                DopiszBlad(result, obiekt, addErrors, new Blad(Bledy.BladKatalogowy(3006), obiekt, "PoczatekWersjiObiektu", obiekt.CyklZyciaObiektu.PoczatekWersjiObiektu.ToString()));
                            }
                            // Advancing previous after the test, even when an error was reported,
                            // keeps each comparison between direct neighbours rather than against
                            // the last version that passed.
                            previous = obiekt;
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(kvp.Key, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Requires each version's start to equal its predecessor's end exactly, so any gap or
        /// overlap between neighbours yields 3007.
        /// </summary>
        public List<Blad> MJGESUT_7(bool addErrors = true)
        {
            //7	Dla każdej pary obiektów ObiektGESUT, cykl życia wersji obiektu [PoczatekWersjiObiektu] obiektu o wyższej wersji musi być równy temu samemu atrybutowi równemu zakończeniu wersji obiektu [KoniecWersjiObiektu] obiektu o niższej wersji 
            int total = obiektyWersje.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (KeyValuePair<string, List<IObiektWersjonowany>> kvp in obiektyWersje)
            {
                List<IObiektWersjonowany> wersje = kvp.Value;
                if (wersje.Count > 1)
                {
                    if (wersje.First() is GES_ObiektGESUT)
                    {
                        GES_ObiektGESUT previous = (GES_ObiektGESUT)wersje.First();
                        foreach (GES_ObiektGESUT obiekt in wersje.Skip(1)) // Sprawdzanie wszsytkie wersje poza pierwszym obiektem
                        {
                            // KoniecWersjiObiektu is nullable. Under lifted !=, a predecessor with
                            // no end compares unequal to a start that has a value, so an open
                            // predecessor causes the later version to be reported.
                            if (obiekt.CyklZyciaObiektu.PoczatekWersjiObiektu != previous.CyklZyciaObiektu.KoniecWersjiObiektu)
                            {
                                DopiszBlad(result, obiekt, addErrors, new Blad(Bledy.BladKatalogowy(3007), obiekt, "PoczatekWersjiObiektu", obiekt.CyklZyciaObiektu.PoczatekWersjiObiektu.ToString()));
                            }
                            previous = obiekt;
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(kvp.Key, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Requires end values to rise strictly from neighbour to neighbour. An end equal to or
        /// earlier than the predecessor's end yields 3008. Example: ends 2019, 2021, 2020 report
        /// the third version.
        /// </summary>
        public List<Blad> MJGESUT_8(bool addErrors = true)
        {
            //8	Dla każdej pary obiektów ObiektGESUT, zakończenie wersji obiektu [KoniecWersjiObiektu] obiektu o niższej wersji nie może być późniejsze lub równe zakończeniu wersji obiektu [KoniecWersjiObiektu] obiektu o wyższej wersji. 
            int total = obiektyWersje.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (KeyValuePair<string, List<IObiektWersjonowany>> kvp in obiektyWersje)
            {
                List<IObiektWersjonowany> wersje = kvp.Value;
                if (wersje.Count > 1)
                {
                    if (wersje.First() is GES_ObiektGESUT)
                    {
                        GES_ObiektGESUT previous = (GES_ObiektGESUT)wersje.First();
                        foreach (GES_ObiektGESUT obiekt in wersje.Skip(1)) // Sprawdzanie wszsytkie wersje poza pierwszym obiektem
                        {
                            // Lifted <= returns false when either end is null, so a pair where one
                            // side has no end is never reported by this check.
                            if (obiekt.CyklZyciaObiektu.KoniecWersjiObiektu <= previous.CyklZyciaObiektu.KoniecWersjiObiektu)
                            {
                                DopiszBlad(result, obiekt, addErrors, new Blad(Bledy.BladKatalogowy(3008), obiekt, "KoniecWersjiObiektu", obiekt.CyklZyciaObiektu.KoniecWersjiObiektu.ToString()));
                            }
                            previous = obiekt;
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(kvp.Key, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Tests each version after the first on its own: its KoniecWersjiObiektu must fall
        /// strictly after its own PoczatekWersjiObiektu, otherwise code 3009 is reported. The first
        /// version in the list is not examined.
        /// </summary>
        public List<Blad> MJGESUT_9(bool addErrors = true)
        {
            //9	Dla każdej pary obiektów ObiektGESUT, zakończenie wersji obiektu [KoniecWersjiObiektu] obiektu o niższej wersji nie może być wcześniejsze lub równe cyklowi życia wersji obiektu [PoczatekWersjiObiektu] obiektu o wyższej wersji. 
            int total = obiektyWersje.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (KeyValuePair<string, List<IObiektWersjonowany>> kvp in obiektyWersje)
            {
                List<IObiektWersjonowany> wersje = kvp.Value;
                if (wersje.Count > 1)
                {
                    if (wersje.First() is GES_ObiektGESUT)
                    {
                        foreach (GES_ObiektGESUT obiekt in wersje.Skip(1)) // Sprawdzanie wszsytkie wersje poza pierwszym obiektem
                        {
                            // A version with no end makes this lifted comparison false, so open
                            // versions pass.
                            if (obiekt.CyklZyciaObiektu.KoniecWersjiObiektu <= obiekt.CyklZyciaObiektu.PoczatekWersjiObiektu)
                            {
                                DopiszBlad(result, obiekt, addErrors, new Blad(Bledy.BladKatalogowy(3009), obiekt, "KoniecWersjiObiektu", obiekt.CyklZyciaObiektu.KoniecWersjiObiektu.ToString()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(kvp.Key, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Counts versions that have a KoniecWersjiObiektu across the whole list, starting with the
        /// first version, and reports versions with code 3010.
        /// </summary>
        public List<Blad> MJGESUT_10(bool addErrors = true)
        {
            //10 Obiekt ObiektGESUT może mieć tylko jeden obiekt wersja po określeniu [KoniecWersjiObiektu] 
            int total = obiektyWersje.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (KeyValuePair<string, List<IObiektWersjonowany>> kvp in obiektyWersje)
            {
                List<IObiektWersjonowany> wersje = kvp.Value;
                if (wersje.Count > 1)
                {
                    if (wersje.First() is GES_ObiektGESUT)
                    {
                        int okreslonych = 0;
                        foreach (IObiektWersjonowany obiekt in wersje)
                        {
                            GES_ObiektGESUT item = (GES_ObiektGESUT)obiekt;
                            if (item.CyklZyciaObiektu.KoniecWersjiObiektu.HasValue)
                                okreslonych++;
                            // This test sits outside the HasValue branch. Once two ended versions
                            // have been seen, every later version is reported as well, ended or
                            // not. Example: ended, open, ended, open reports the third and fourth
                            // versions.
                            if (okreslonych > 1)
                            {
                                DopiszBlad(result, item, addErrors, new Blad(Bledy.BladKatalogowy(3010), item, "KoniecWersjiObiektu", item.CyklZyciaObiektu.KoniecWersjiObiektu.ToString()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(kvp.Key, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Looks only at the last version in each multi-version list; objects with a single version
        /// are not examined.
        /// </summary>
        public List<Blad> MJGESUT_11(bool addErrors = true)
        {
            //11	Dla każdej wersji obiektu ObiektGESUT, jeżeli obiekt ma zdefiniowany atrybut [KoniecObiekt], atrybut ten przyjmuje te sama wartość co koniec wersji obiektu [KoniecWersjiObiektu].
            int total = obiektyWersje.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (KeyValuePair<string, List<IObiektWersjonowany>> kvp in obiektyWersje)
            {
                List<IObiektWersjonowany> wersje = kvp.Value;
                if (wersje.Count > 1)
                {
                    if (wersje.First() is GES_ObiektGESUT)
                    {
                        GES_ObiektGESUT obiekt = (GES_ObiektGESUT)wersje.Last();
                        if (obiekt.KoniecObiekt != null)
                        {
                            // Compared with lifted !=: if KoniecObiekt is set but the version end
                            // is null, the two differ and 3011 is reported.
                            if (obiekt.KoniecObiekt != obiekt.CyklZyciaObiektu.KoniecWersjiObiektu)
                            {
                                DopiszBlad(result, obiekt, addErrors, new Blad(Bledy.BladKatalogowy(3011), obiekt, "KoniecObiekt", obiekt.KoniecObiekt.ToString()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(kvp.Key, i++, total));
            }
            return result;
        }


        /// <summary>
        /// Check 12 examines no data here; it passes addErrors and catalog code 3012 to
        /// KontrolaManualna and returns its result.
        /// </summary>
        public List<Blad> MJGESUT_12(bool addErrors = true)
            => KontrolaManualna(addErrors, 3012);






        /// <summary>
        /// Runs two passes, first over gES_UrzadzeniaTechniczneZwiazaneZSiecia and then over
        /// gES_Przewody, sharing one counter so progress runs from 1 to the combined count. In both
        /// passes only objects whose Istnienie is wEksploatacji or wylaczonyZEksploatacji are
        /// tested, and a missing Przebieg yields 3013.
        /// </summary>
        public List<Blad> MJGESUT_13(bool addErrors = true)
        {
            //13 Obecność atrybutów [Przebieg] dla wszystkich obiektów typu GES_UrzadzenieTechniczneZwiazaneZSiecia i GES_Przewod których istnienie [Istnienie] zadeklarowano jako w eksploatacji i wyłączono z eksploatacji
            int total = gES_UrzadzeniaTechniczneZwiazaneZSiecia.Count + gES_Przewody.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_UrzadzenieTechniczneZwiazaneZSiecia gES_Przewod in gES_UrzadzeniaTechniczneZwiazaneZSiecia.Values)
            {

                if (gES_Przewod.Istnienie == GES_Istnienie.wEksploatacji || gES_Przewod.Istnienie == GES_Istnienie.wylaczonyZEksploatacji)
                    if (!gES_Przewod.Przebieg.HasValue)
                    {
                        // nameof(GES_Przewod.Przebieg) evaluates to the text Przebieg, so both
                        // passes report the same attribute name, with the literal "null" as the
                        // value.
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3013), gES_Przewod, nameof(GES_Przewod.Przebieg), "null");
                        DopiszBlad(result, gES_Przewod, addErrors, blad);
                    }

                // Sits outside the nested ifs, so every object is counted whatever its Istnienie.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_Przewod.Id, i++, total));
            }
            foreach (GES_Przewod gES_Przewod in gES_Przewody.Values)
            {

                if (gES_Przewod.Istnienie == GES_Istnienie.wEksploatacji || gES_Przewod.Istnienie == GES_Istnienie.wylaczonyZEksploatacji)
                    if (!gES_Przewod.Przebieg.HasValue)
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3013), gES_Przewod, nameof(GES_Przewod.Przebieg), "null");
                        DopiszBlad(result, gES_Przewod, addErrors, blad);
                    }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(gES_Przewod.Id, i++, total));
            }
            return result;
        }

        /// <summary>
        /// For objects whose Istnienie is nieistniejacy, only the presence of Zrodlo is tested: any
        /// value passes, and objects in other states are skipped. A missing value yields 3014.
        /// </summary>
        public List<Blad> MJGESUT_14(bool addErrors = true)
        {
            //14 Atrybut [Zrodlo] obiektu, typu GES_ObiektGESUT nieistniejący, musi być wypełniony 'powstało w wyniku budowy'
            int total = gES_ObiektyGESUT.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                if (obiekt.Istnienie == GES_Istnienie.nieistniejacy)
                {
                    if (!obiekt.Zrodlo.HasValue)
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3014), obiekt, nameof(GES_ObiektGESUT.Zrodlo), "null");
                        DopiszBlad(result, obiekt, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Reports 3015 for an object whose Istnienie is nieistniejacy and whose Przedstawiciel is
        /// null; other states are not examined.
        /// </summary>
        public List<Blad> MJGESUT_15(bool addErrors = true)
        {
            //15 Dla obiektów GES_ObiektGESUT Z istnienie=nieistniejący musi być wypełniony atrybut [Przedstawiciel]
            int total = gES_ObiektyGESUT.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                if (obiekt.Istnienie == GES_Istnienie.nieistniejacy)
                {
                    if (obiekt.Przedstawiciel == null)
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3015), obiekt, nameof(GES_ObiektGESUT.Przedstawiciel), "null");
                        DopiszBlad(result, obiekt, addErrors, blad);
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Reports 3016 when an object whose Istnienie is nieistniejacy has none of NazwaPelna,
        /// NazwaSkrocona or ImieNazwisko filled on its Przedstawiciel. The nesting means any one
        /// non-empty name is enough to pass.
        /// </summary>
        public List<Blad> MJGESUT_16(bool addErrors = true)
        {
            //16 Dla obiektu klasy GES_ObiektGESUT z istnienie=nieistniejący wypełnienie choć jednego parametru lub ImieNazwisko lub NazwaSkrócona lub NazwaPelna na GES_PodmiotGESUT
            int total = gES_ObiektyGESUT.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                if (obiekt.Istnienie == GES_Istnienie.nieistniejacy)
                {
                    // The null-conditional makes a missing Przedstawiciel read as three empty
                    // names. Such an object is therefore reported here as well as under check 15.
                    if (string.IsNullOrEmpty(obiekt.Przedstawiciel?.NazwaPelna))
                    {
                        if (string.IsNullOrEmpty(obiekt.Przedstawiciel?.NazwaSkrocona))
                        {
                            if (string.IsNullOrEmpty(obiekt.Przedstawiciel?.ImieNazwisko))
                            {
                                var blad = new Blad(KatalogBledow.BladKatalogowy(3016), obiekt, nameof(GES_ObiektGESUT.Przedstawiciel), "null");
                                DopiszBlad(result, obiekt, addErrors, blad);
                            }
                        }
                    }

                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Tests ImieNazwisko of Przedstawiciel and of Wladajacy against gesutPatterImieNazwisko,
        /// skipping a missing person or an empty name. The two tests are independent, so one object
        /// can collect two 3017 errors.
        /// </summary>
        public List<Blad> MJGESUT_17(bool addErrors = true)
        {
            //17 Dla GES_ObiektGESUT imię i nazwisko [ImieNazwisko] zadeklarowane jako dwa wyrazy z dużej litery
            int total = gES_ObiektyGESUT.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                if (obiekt.Przedstawiciel != null && !string.IsNullOrEmpty(obiekt.Przedstawiciel.ImieNazwisko))
                    if (!gesutPatterImieNazwisko.IsMatch(obiekt.Przedstawiciel.ImieNazwisko))
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3017), obiekt, nameof(GES_DaneOsoby.ImieNazwisko), "null");
                        DopiszBlad(result, obiekt, addErrors, blad);
                    }
                if (obiekt.Wladajacy != null && !string.IsNullOrEmpty(obiekt.Wladajacy.ImieNazwisko))
                    if (!gesutPatterImieNazwisko.IsMatch(obiekt.Wladajacy.ImieNazwisko))
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3017), obiekt, nameof(GES_DaneOsoby.ImieNazwisko), "null");
                        DopiszBlad(result, obiekt, addErrors, blad);
                    }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Tests Telefon of Przedstawiciel and of Wladajacy against gesutPatternTelefon, skipping a
        /// missing person or an empty number. Either failing yields 3018, so one object can collect
        /// two such errors.
        /// </summary>
        public List<Blad> MJGESUT_18(bool addErrors = true)
        {
            //18 Dla GES_ObiektGESUT numer telefonu [Telefon] oraz numer fax [Fax] zapisane w dozwolonym formacie z wykorzystaniem numeracji krajowej i/lub międzynarodowej
            int total = gES_ObiektyGESUT.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                if (obiekt.Przedstawiciel != null && !string.IsNullOrEmpty(obiekt.Przedstawiciel.Telefon))
                    if (!gesutPatternTelefon.IsMatch(obiekt.Przedstawiciel.Telefon))
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3018), obiekt, nameof(GES_DaneOsoby.Telefon), "null");
                        DopiszBlad(result, obiekt, addErrors, blad);
                    }
                if (obiekt.Wladajacy != null && !string.IsNullOrEmpty(obiekt.Wladajacy.Telefon))
                    if (!gesutPatternTelefon.IsMatch(obiekt.Wladajacy.Telefon))
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3018), obiekt, nameof(GES_DaneOsoby.Telefon), "null");
                        DopiszBlad(result, obiekt, addErrors, blad);
                    }


                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, total));
            }
            return result;
        }

        /// <summary>
        /// For Przedstawiciel and Wladajacy separately, reports 3019 when Adres is null or empty
        /// and AdresPRG is null. A missing person record is skipped, and a filled Adres makes
        /// AdresPRG optional.
        /// </summary>
        public List<Blad> MJGESUT_19(bool addErrors = true)
        {
            //19 Dla GESUT_ObiektGESUT atrybut [AdresPRG] musi być wypełniony gdy [Adres] jest puste
            int total = gES_ObiektyGESUT.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                if (obiekt.Przedstawiciel != null && string.IsNullOrEmpty(obiekt.Przedstawiciel.Adres) && obiekt.Przedstawiciel.AdresPRG == null)
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3019), obiekt, nameof(GES_DaneOsoby.AdresPRG), "null");
                    DopiszBlad(result, obiekt, addErrors, blad);
                }
                if (obiekt.Wladajacy != null && string.IsNullOrEmpty(obiekt.Wladajacy.Adres) && obiekt.Wladajacy.AdresPRG == null)
                {
                    var blad = new Blad(KatalogBledow.BladKatalogowy(3019), obiekt, nameof(GES_DaneOsoby.AdresPRG), "null");
                    DopiszBlad(result, obiekt, addErrors, blad);
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, total));
            }
            return result;
        }

        /// <summary>
        /// Reports 3020 when an object whose Istnienie is nieistniejacy has a null IdUzgodnienia;
        /// objects in other states are not examined.
        /// </summary>
        public List<Blad> MJGESUT_20(bool addErrors = true)
        {
            //20 Dla GES_ObiektGESUT atrybut [IdUzgodnienia] jest wymagany gdy: - istnienie='nieistniejący'
            int total = gES_ObiektyGESUT.Count;
            int i = 1;

            List<Blad> result = new List<Blad>();
            foreach (GES_ObiektGESUT obiekt in gES_ObiektyGESUT.Values)
            {
                if (obiekt.Istnienie == GES_Istnienie.nieistniejacy)
                {
                    if (obiekt.IdUzgodnienia == null)
                    {
                        var blad = new Blad(KatalogBledow.BladKatalogowy(3020), obiekt, nameof(GES_ObiektGESUT.IdUzgodnienia), "null");
                        DopiszBlad(result, obiekt, addErrors, blad);
                    }
                }
                // As in the other per-object checks, the progress notice carries the object's Id
                // and is raised for every object, whether or not it was tested.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(obiekt.Id, i++, total));
            }
            return result;
        }
    }
}
