/*
 * Runs data-quality checks 376 to 401 over building register units, premises register units and
 * addresses. These are read from the collections jednostkiRejestroweBudynkow,
 * jednostkiRejestroweLokali and adresy of the shared MJ instance. Each check walks one collection
 * and tests each record; for a failing record it builds a Blad from the
 * KatalogBledow.BladKatalogowy entry with the same number, naming the checked attribute and its
 * value, and passes it with the result list and the addErrors flag to DopiszBlad. Progress goes
 * out through MJNoticeForProcedure with the record id, a running counter and the collection size.
 * The checks keep no state between calls, so they can run in any order; five of them (393, 394,
 * 397, 398, 400) read no data and report one fixed warning.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using NetTopologySuite.Geometries;

namespace ModelJakosci
{
    public partial class MJ
    {
        #region JRB
        /// <summary>
        /// Flags each non-archival building register unit whose identifier was already taken by an
        /// earlier non-archival unit in enumeration order, so the first holder of an id passes and
        /// every later one is reported. A null identifier becomes an empty string, so two units
        /// with no identifier count as duplicates of each other. Archival units are neither tested
        /// nor added to the set.
        /// </summary>
        public List<Blad> MJEGiB_376(bool addErrors = true)        // identyfikator jednostki rejestrowej budynków musi być unikalny wśród wpisów niearchiwalnych
        {
            // count is the collection size taken before the loop and used as the total in progress
            // notices; i is passed post-incremented, so the first notice it produces reports 1.
            int count = jednostkiRejestroweBudynkow.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            // Holds identifiers of non-archival units met so far; HashSet<string> uses the default
            // ordinal comparison, so ids differing only in letter case are distinct.
            HashSet<string> jrbIds = new HashSet<string>();

            foreach (EGB_JednostkaRejestrowaBudynkow jrb in jednostkiRejestroweBudynkow.Values)
            {
                if (!jrb.Archiwalny)
                {
                    string id_jrb = jrb.IdJednostkiRejestrowej ?? "";
                    if (!jrbIds.Contains(id_jrb))
                        jrbIds.Add(id_jrb);
                    else
                    {
                        DopiszBlad(results, jrb, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(376), jrb, "idJednostkiRejestrowej", id_jrb));

                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrb.Id, i++, count));
                    }
                }
            }
            return results;
        }
        public List<Blad> MJEGiB_377(bool addErrors = true)        // kod powiatu i gminy w identyfikatorze jednostki rejestrowej budynków (IdJednostkiRejestrowej) musi być zgodny z identyfikatorem obrębu (IdObrebu) przypisanymi do obiektu przestrzennego zawierającego dane o tej jednostce
        {
            int count = jednostkiRejestroweBudynkow.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_JednostkaRejestrowaBudynkow jrb in jednostkiRejestroweBudynkow.Values)
            {
                // Units without a location are skipped entirely, including the progress notice, so
                // the counter can end below count.
                if (jrb.LokalizacjaJRB != null)
                {
                    // A missing precinct id becomes an empty prefix, and every string starts with
                    // the empty string, so such a unit passes. Example: precinct "P1" with unit id
                    // "P1.B5" passes, while unit id "P2.B5" is reported.
                    string id_teryt_obrebu = jrb.LokalizacjaJRB.IdObrebu ?? "";
                    string id_jrb = jrb.IdJednostkiRejestrowej ?? "";

                    if (!(id_jrb.StartsWith(id_teryt_obrebu)))
                        DopiszBlad(results, jrb, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(377), jrb, "idJednostkiRejestrowej", id_jrb));
                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrb.Id, i++, count));
                }
            }
            return results;
        }
        public List<Blad> MJEGiB_378(bool addErrors = true)        // GRKOD Struktura danych referencyjnych 16.2. 
        {
            int count = jednostkiRejestroweBudynkow.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_JednostkaRejestrowaBudynkow jrb in jednostkiRejestroweBudynkow.Values)
            {
                string idjrb = jrb.IdJednostkiRejestrowej ?? "";
                // The pattern accepts any text ending in ".B" followed by zero or more digits; the
                // leading ".*" means only the suffix matters. Example: "X.B12" and "X.B" match,
                // while "X.B1a" and "X.L3" do not. A null id, turned into "", never matches and is
                // reported. Archival units are tested too.
                string re = ".*\\.B\\d*$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(idjrb, re))
                    DopiszBlad(results, jrb, addErrors, 
                        new Blad(KatalogBledow.BladKatalogowy(378), jrb, "idJednostkiRejestrowej", idjrb));
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrb.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_379(bool addErrors = true)        // zwraca listę jednostek bez przypisanej jrg (JRGZwiazanaZJRB)
        {
            int count = jednostkiRejestroweBudynkow.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_JednostkaRejestrowaBudynkow jrb in jednostkiRejestroweBudynkow.Values)
            {
                // A null collection and an empty one are treated alike, archival units are tested
                // as well, and the reported value is the literal "brak".
                if (jrb.JRGZwiazanaZJRB == null || jrb.JRGZwiazanaZJRB.Count == 0)
                    DopiszBlad(results, jrb, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(379), jrb, "JRGZwiazanaZJRB", "brak"));
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrb.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_380(bool addErrors = true)        // niearchiwalna jednostka musi mieć niearchiwalną lokalizację (LokalizacjaJRB)
        {
            int count = jednostkiRejestroweBudynkow.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_JednostkaRejestrowaBudynkow jrb in jednostkiRejestroweBudynkow.Values)
            {
                // Only non-archival units are tested. A missing location and an archival one share
                // catalogue number 380 but differ in the reported value: "brak" for no location,
                // the location's Id for an archival one.
                if (!jrb.Archiwalny)
                {
                    if (jrb.LokalizacjaJRB == null)
                        DopiszBlad(results, jrb, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(380), jrb, nameof(jrb.LokalizacjaJRB), "brak"));
                    else if (jrb.LokalizacjaJRB.Archiwalny)
                        DopiszBlad(results, jrb, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(380), jrb, nameof(jrb.LokalizacjaJRB), jrb.LokalizacjaJRB.Id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrb.Id, i++, count));
            }
            return results;
        }
        #endregion
        #region JRL
        public List<Blad> MJEGiB_381(bool addErrors = true)        // pole idJednostkiRejestrowej w powiązanych obiektach PrawaDoNieruchomosci musi posiadać taką samą wartość.
        {
            #region dane do kontroli obiektu
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            // Maps the key taken from IdIIP.LokalnyId to the register id of the first premises
            // unit met with that key. A later unit with the same key but another register id is
            // reported, so the first unit acts as the reference. Example: A and B share key "K"
            // with ids "X.L1" and "X.L2": B is reported, and a third unit with "X.L1" passes.
            Dictionary<string, string> idjrl_idbudynek = new Dictionary<string, string>();
            #endregion

            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                // Units without IdIIP are skipped. A null LokalnyId becomes "", so all such units
                // share one key and are compared against each other.
                if (jrl.IdIIP != null)
                {
                    string id_jrl = jrl.IdJednostkiRejestrowej ?? "";
                    string id_budynek = jrl.IdIIP.LokalnyId ?? "";
                    if (!idjrl_idbudynek.ContainsKey(id_budynek))
                        idjrl_idbudynek.Add(id_budynek, id_jrl);
                    else if (idjrl_idbudynek[id_budynek] != id_jrl)
                    {
                        DopiszBlad(results, jrl, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(381), jrl, "idJednostkiRejestrowej", id_jrl));

                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
                    }
                }
            }
            return results;
        }
        public List<Blad> MJEGiB_382(bool addErrors = true)        // GRKOD Struktura danych referencyjnych 16.2.
        {
            #region dane do kontroli obiektu
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            HashSet<string> jrlIds = new HashSet<string>();
            #endregion

            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                // Same duplicate rule as check 376, applied to premises register units: only
                // non-archival ones count, null ids collide as "", and the first holder of an id
                // is kept.
                if (!jrl.Archiwalny)
                {
                    string id_jrl = jrl.IdJednostkiRejestrowej ?? "";
                    if (!jrlIds.Contains(id_jrl))
                        jrlIds.Add(id_jrl);
                    else
                    {
                        DopiszBlad(results, jrl, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(382), jrl, "idJednostkiRejestrowej", id_jrl));

                        MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
                    }
                }
            }
            return results;
        }
        public List<Blad> MJEGiB_383(bool addErrors = true)        // kod powiatu i gminy w identyfikatorze jednostki rejestrowej lokali (IdJednostkiRejestrowej) musi być zgodny z identyfikatorem obrębu (IdObrebu) przypisanymi do obiektu przestrzennego zawierającego dane o tej jednostce
        {
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                // Mirrors check 377 for premises units: units without a location are skipped
                // without a progress notice, and an absent precinct id yields an empty prefix that
                // every identifier satisfies.
                if (jrl.LokalizacjaJRL != null)
                {
                    string id_teryt_obrebu = jrl.LokalizacjaJRL.IdObrebu ?? "";
                    string id_jrl = jrl.IdJednostkiRejestrowej ?? "";

                    if (!(id_jrl.StartsWith(id_teryt_obrebu)))
                        DopiszBlad(results, jrl, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(383), jrl, "idJednostkiRejestrowej", id_jrl));

                    MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
                }
            }
            return results;
        }
        public List<Blad> MJEGiB_384(bool addErrors = true)        // GRKOD Struktura danych referencyjnych 16.2.
        {
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                string idjrl = jrl.IdJednostkiRejestrowej ?? "";
                // Accepts any identifier ending in ".L" plus zero or more digits. Example: "X.L7"
                // and "X.L" pass, while "X.B7" fails; a null id, turned into "", is reported.
                string re = ".*\\.L\\d*$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(idjrl, re))
                    DopiszBlad(results, jrl, addErrors, 
                        new Blad(KatalogBledow.BladKatalogowy(384), jrl, "idJednostkiRejestrowej", idjrl));

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_385(bool addErrors = true)        // licznik udziału w nieruchomości wspólnej musi być mniejszy lub równy niż mianownik udziału w nieruchomości wspólnej
        {
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                // Both parts must be present, otherwise the comparison is skipped while the
                // progress notice below still fires.
                if (jrl.LicznikUdzialuWNieruchomosciWspolnej != null && jrl.MianownikUdzialuWNieruchomosciWspolnej != null)
                {
                    // Value is read only after both null checks above.
                    long licznik = jrl.LicznikUdzialuWNieruchomosciWspolnej.Value;
                    long mianownik = jrl.MianownikUdzialuWNieruchomosciWspolnej.Value;

                    // Equality is allowed. Example: 3 over 2 is reported with the note "licznik:
                    // 3, mianownik: 2", while 2 over 2 passes. Zero or negative values are not
                    // tested separately.
                    if (licznik > mianownik)
                        DopiszBlad(results, jrl, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(385), jrl,
                                nameof(jrl.LicznikUdzialuWNieruchomosciWspolnej), jrl.LicznikUdzialuWNieruchomosciWspolnej.ToString())
                                { Uwagi = $"licznik: {licznik}, mianownik: {mianownik}" });
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_386(bool addErrors = true)        // kontrola, czy istnieje powiązanie do jrg 
        {
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                // Same rule as check 379 for premises units: a null or empty collection is
                // reported as "brak", whether the unit is archival or not.
                if (jrl.JRGZwiazanaZJRL == null || jrl.JRGZwiazanaZJRL.Count == 0)
                    DopiszBlad(results, jrl, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(386), jrl, nameof(jrl.JRGZwiazanaZJRL), "brak"));
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_387(bool addErrors = true)        // niearchiwalna jednostka musi mieć niearchiwalną lokalizację (LokalizacjaJRL)
        {
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                // Same rule as check 380 for premises units: "brak" for a missing location, the
                // location's Id for an archival one.
                if (!jrl.Archiwalny)
                {
                    if (jrl.LokalizacjaJRL == null)
                        DopiszBlad(results, jrl, addErrors,
                            new Blad(KatalogBledow.BladKatalogowy(387), jrl, nameof(jrl.LokalizacjaJRL), "brak"));
                    else if (jrl.LokalizacjaJRL.Archiwalny)
                        DopiszBlad(results, jrl, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(387), jrl, nameof(jrl.LokalizacjaJRL), jrl.LokalizacjaJRL.Id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_388(bool addErrors = true)        // niearchiwalna jednostka musi mieć co najmniej jeden niearchiwalny budynek w NieruchomoscWspolnaDlaLokalu
        {
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                if (!jrl.Archiwalny)
                {
                    // The flag ends up true when the collection is null or empty. When the
                    // collection has items, the flag starts true and the first non-archival
                    // building clears it, so a collection made only of archival buildings is
                    // reported. Example: [archival, archival] gives an error, while [archival,
                    // current] gives none.
                    bool error = false;
                    if (jrl.NieruchomoscWspolnaDlaLokalu == null || jrl.NieruchomoscWspolnaDlaLokalu.Count == 0)
                        error = true;
                    else if (jrl.NieruchomoscWspolnaDlaLokalu != null && jrl.NieruchomoscWspolnaDlaLokalu.Count > 0)
                    {
                        error = true;
                        foreach (EGB_Budynek b in jrl.NieruchomoscWspolnaDlaLokalu)
                        {
                            if (!b.Archiwalny)
                            {
                                error = false;
                                break;
                            }
                        }
                    }
                    if (error)
                        DopiszBlad(results, jrl, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(388), jrl, nameof(jrl.NieruchomoscWspolnaDlaLokalu), "brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_389(bool addErrors = true)       // zwrócony zostanie błąd, jeśli w pliku JRL nie występuje powiązanie z lokalem (EGB_LokalSamodzielny) dla jednostki (dotyczy wpisów niearchiwalnych)
        {
            int count = jednostkiRejestroweLokali.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_JednostkaRejestrowaLokali jrl in jednostkiRejestroweLokali.Values)
            {
                if (!jrl.Archiwalny)
                {
                    // Scans the unit's incoming relations for EGB_LokalSamodzielny entries and
                    // counts them; ls keeps the last one seen.
                    EGB_LokalSamodzielny ls = null;
                    int liczbaLokalow = 0;
                    foreach (FeatureMember obiekt_EGiB2_powiazany_z_JednostkaRejestrowaLokali in jrl.IncomingRelations)
                    {
                        if (obiekt_EGiB2_powiazany_z_JednostkaRejestrowaLokali is EGB_LokalSamodzielny)
                        {
                            ls = (EGB_LokalSamodzielny)obiekt_EGiB2_powiazany_z_JednostkaRejestrowaLokali;
                            liczbaLokalow++;
                        }
                    }
                    // The order of the tests matters. With none found, the value is "brak". With
                    // more than one, the count is reported as text and their archival state is not
                    // checked. Only when exactly one exists is its archival flag tested, reporting
                    // its Id. Example: two linked premises give a single error with value "2".
                    if (ls == null)
                        DopiszBlad(results, jrl, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(389), jrl, nameof(EGB_LokalSamodzielny), "brak"));
                    else if (liczbaLokalow > 1)
                        DopiszBlad(results, jrl, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(389), jrl, nameof(EGB_LokalSamodzielny), liczbaLokalow.ToString()));
                    else if (ls.Archiwalny)
                        DopiszBlad(results, jrl, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(389), jrl, nameof(EGB_LokalSamodzielny), ls.Id));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(jrl.Id, i++, count));
            }
            return results;
        }
        #endregion
        #region Adres
        public List<Blad> MJEGiB_390(bool addErrors = true)        // Sprawdzanie czy wartości współrzędnych nie zawierają ponad dwie cyfry po przecinku
        {
            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_Adres adres in adresy.Values)
            {
                // Addresses without geometry are skipped but still advance the progress counter.
                if (adres.Geometria != null)
                {
                    bool error = false;
                    // The scan stops at the first coordinate whose Prec value exceeds 2, so an
                    // address is reported at most once, with its whole geometry as WKT.
                    foreach (DirectPosition dp in adres.Geometria.Coordinates)
                    {
                        if (Prec(dp) > 2)
                        {
                            error = true;
                            break;
                        }
                    }
                    if (error)
                        DopiszBlad(results, adres, addErrors, 
                            new Blad(KatalogBledow.BladKatalogowy(390), adres, nameof(adres.Geometria), adres.Geometria.ToWKT()));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_391(bool addErrors = true)        // Sprawdzanie czy wszystkie wartości współrzędnych dla atrybutu Geometria należą do przestrzeni układu: PL-2000
        {
            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_Adres adres in adresy.Values)
            {
                // A null geometry passes. Otherwise the outcome rests wholly on WspWUkl2000, and
                // the reported value is the geometry's WKT.
                if (adres.Geometria != null && !WspWUkl2000(adres))
                    DopiszBlad(results, adres, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(391), adres, nameof(adres.Geometria), adres.Geometria.ToWKT()));
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_392(bool addErrors = true)        // Sprawdzanie czy wszystkie wartości współrzędnych dla atrybutu Geometria należą do obszaru strefy 6-go stopnia układu PL-2000
        {
            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_Adres adres in adresy.Values)
            {
                // A null geometry passes. Otherwise the outcome rests wholly on
                // WspWeWlasStrefieUkl2000, and the whole geometry is reported as WKT.
                if (adres.Geometria != null && !WspWeWlasStrefieUkl2000(adres))
                    DopiszBlad(results, adres, addErrors,
                        new Blad(KatalogBledow.BladKatalogowy(392), adres, nameof(adres.Geometria), adres.Geometria.ToWKT()));
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_393(bool addErrors = true)        // Adres punktu adresowego powiązanego z podmiotem jest zgodny z adresem skorelowanym.
        {
            List<Blad> results = new List<Blad>();

            // No data is read. Each call adds one Blad with warning weight, no object, and an
            // empty attribute and value; its note says the check was not performed because it is
            // external. No progress notice is raised.
            DopiszBlad(results, null, addErrors, 
                new Blad(KatalogBledow.BladKatalogowy(393), null, "", "")
                {
                    WagaBledu = WagaBledu.Ostrzezenie,
                    Uwagi = "Nie wykonano - kontrola zewnętrzna"
                });
            return results;
        }
        public List<Blad> MJEGiB_394(bool addErrors = true)        // Adres punktu adresowego powiązanego z nieruchomością jest zgodny z adresem skorelowanym.
        {
            List<Blad> results = new List<Blad>();

            // Same fixed warning as check 393 under catalogue number 394; nothing is read and no
            // progress is reported.
            DopiszBlad(results, null, addErrors, 
                new Blad(KatalogBledow.BladKatalogowy(394), null, "", "")
                {
                    WagaBledu = WagaBledu.Ostrzezenie,
                    Uwagi = "Nie wykonano - kontrola zewnętrzna"
                });
            return results;
        }
        public List<Blad> MJEGiB_395(bool addErrors = true)        // brak kodu pocztowego w adresie powiązanym z osobą fizyczną lub instytucją
        {
            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_Adres adres in adresy.Values)
            {
                // Addresses with no incoming relations are never reported. A null and an empty
                // postal code are treated alike, and only relations from EGB_OsobaFizyczna or
                // EGB_Instytucja count.
                foreach (FeatureMember powiazany in adres.IncomingRelations)
                {
                    if (string.IsNullOrEmpty(adres.KodPocztowy))
                        if (powiazany is EGB_OsobaFizyczna || powiazany is EGB_Instytucja)
                            DopiszBlad(results, adres, addErrors, 
                                new Blad(KatalogBledow.BladKatalogowy(395), adres, nameof(adres.KodPocztowy), adres.KodPocztowy));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_396(bool addErrors = true)        // adres powiązany z podmiotem o jednym z wybranych statusów nie ma podanego kraju
        {
            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_Adres adres in adresy.Values)
            {
                foreach (FeatureMember incomingRelation in adres.IncomingRelations)
                {
                    // status stays null for relation types other than the four subject types. A
                    // null nullable enum equals none of the listed values, so such relations never
                    // trigger a report.
                    EGB_StatusPodmiotuEwid? status = null;
                    if (incomingRelation is EGB_OsobaFizyczna)
                    {
                        EGB_OsobaFizyczna of = incomingRelation as EGB_OsobaFizyczna;
                        status = of.Status;
                    }
                    else if (incomingRelation is EGB_Malzenstwo)
                    {
                        EGB_Malzenstwo m = incomingRelation as EGB_Malzenstwo;
                        status = m.Status;
                    }
                    else if (incomingRelation is EGB_Instytucja)
                    {
                        EGB_Instytucja insty = incomingRelation as EGB_Instytucja;
                        status = insty.Status;
                    }
                    else if (incomingRelation is EGB_PodmiotGrupowy)
                    {
                        EGB_PodmiotGrupowy pg = incomingRelation as EGB_PodmiotGrupowy;
                        status = pg.Status;
                    }
                    // Only a null or empty Kraj is tested, and only the four statuses listed here
                    // lead to a report; every other status passes.
                    if (string.IsNullOrEmpty(adres.Kraj))
                        if (status == EGB_StatusPodmiotuEwid.PodmiotPolski || status == EGB_StatusPodmiotuEwid.PodmiotZZagranicy 
                            || status == EGB_StatusPodmiotuEwid.PodmiotStatusEwidencjiNiepotwierdzony || status == EGB_StatusPodmiotuEwid.PodmiotStatusEwidencjiUmowny)
                            DopiszBlad(results, adres, addErrors, 
                                new Blad(KatalogBledow.BladKatalogowy(396), adres, nameof(adres.KodPocztowy), adres.KodPocztowy));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_397(bool addErrors = true)        // liczba referencji budynku właściwych i budynku dla lokalu dla wyrobiska
        {
            List<Blad> results = new List<Blad>();

            // Same fixed warning as check 393 under catalogue number 397; no records are read and
            // no progress notice is raised.
            DopiszBlad(results, null, addErrors, 
                new Blad(KatalogBledow.BladKatalogowy(397), null, "", "")
                {
                    WagaBledu = WagaBledu.Ostrzezenie,
                    Uwagi = "Nie wykonano - kontrola zewnętrzna"
                });
            return results;
        }
        public List<Blad> MJEGiB_398(bool addErrors = true)        // 38.1.3.1. Identyfikacja adresu wg ZSIN          
        {
            List<Blad> results = new List<Blad>();

            // Same fixed warning as check 393 under catalogue number 398; the addresses are not
            // examined and no progress is reported.
            DopiszBlad(results, null, addErrors, 
                new Blad(KatalogBledow.BladKatalogowy(398), null, "", "")
                {
                    WagaBledu = WagaBledu.Ostrzezenie,
                    Uwagi = "Nie wykonano - kontrola zewnętrzna"
                });
            return results;
        }
        #endregion
        #region
        public List<Blad> MJEGiB_399(bool addErrors = true)        // Brak numeru lokalu w przypadku, gdy adres jest powiązany z adresem lokalu. Uwaga! Adres nie jest aktualizowany.
        {
            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();

            foreach (EGB_Adres adres in adresy.Values)
            {
                foreach (FeatureMember powiazany in adres.IncomingRelations)
                {
                    // Only links from EGB_LokalSamodzielny count; an address with a null or empty
                    // NrLokalu and no such link passes.
                    if (string.IsNullOrEmpty(adres.NrLokalu))
                        if (powiazany is EGB_LokalSamodzielny)
                            DopiszBlad(results, adres, addErrors,
                                new Blad(KatalogBledow.BladKatalogowy(399), adres, nameof(adres.NrLokalu), adres.NrLokalu));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
        public List<Blad> MJEGiB_400(bool addErrors = true)        // jeżeli w aktualnej referencji przestrzennej istnieje budynek o temże identyfikatorze adresu
        {
            List<Blad> results = new List<Blad>();

            // Same fixed warning as check 393 under catalogue number 400; no data is read and no
            // progress notice is raised.
            DopiszBlad(results, null, addErrors, 
                new Blad(KatalogBledow.BladKatalogowy(400), null, "", "")
                {
                    WagaBledu = WagaBledu.Ostrzezenie,
                    Uwagi = "Nie wykonano - kontrola zewnętrzna"
                });
            return results;
        }
        public List<Blad> MJEGiB_401(bool addErrors = true)        // Brak numeru porządkowego w przypadku, gdy adres jest powiązany z EGB_LokalSamodzielny, EGB_OsobaFizyczna, EGB_Instytucja 
        {
            int count = adresy.Count;
            int i = 1;

            List<Blad> results = new List<Blad>();
            foreach (EGB_Adres adres in adresy.Values)
            {
                foreach (FeatureMember powiazany in adres.IncomingRelations)
                {
                    // Any of the three relation types combined with a null or empty
                    // NumerPorzadkowy triggers the report, recorded with the value "brak" rather
                    // than the empty field.
                    if (string.IsNullOrEmpty(adres.NumerPorzadkowy))
                        if (powiazany is EGB_OsobaFizyczna || powiazany is EGB_Instytucja || powiazany is EGB_LokalSamodzielny)
                            DopiszBlad(results, adres, addErrors, 
                                new Blad(KatalogBledow.BladKatalogowy(401), adres, nameof(adres.NumerPorzadkowy), "brak"));
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(adres.Id, i++, count));
            }
            return results;
        }
        #endregion
    }
}
