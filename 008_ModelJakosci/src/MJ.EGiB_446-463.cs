using SytaVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ModelJakosci
{
    /// <summary>
    /// klasa reprezentuje obiekt modelu jakości
    /// </summary>
    public partial class MJ
    {
        /// <summary>
        /// <para>Wszystkie atrybuty PoczatekWersjiObiektu w kolejnych wersjach są nadane przez dostawcę danych w unikalne wartości.</para>
        /// <para>Transform:</para>
        /// <para>t:MapPodstawowa//gml:featureMember/BT_Dokument/cykl_zycia/BT_RozszerzonyCyklZyciaTyp/poczatekWersjiObiektu</para>
        /// <para>Warunek:</para>
        /// <para>(((xs:dateTime($element1))&gt;= xs:dateTime('1995-02-01T00:00:00+01:00')) and (every $element2 in //gml:featureMember/BT_Dokument satisfies (((not($element1 &lt; $element2)) or (convert:symmetric-node-path(t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/poczatekWersjiObiektu, $element2/t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/poczatekWersjiObiektu)/(node() | @*))) or not(exists($element1))))) or not(exists($element1))</para>
        /// <para>Obszar walidacji: Obiekty archiwalne</para>
        /// </summary>
        /// <param name="addErrors">true - dodaj błędy do mapy, false - nie dodawaj</param>
        /// <returns></returns>
        public List<Blad> MJEGiB_446(bool addErrors = true)
        {
            // obiektyWersje maps each object to its list of versions. licznik counts every list,
            // so progress reaches the total even though most lists are skipped below.
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                // Only objects with at least two versions whose first entry is a BT_Dokument are
                // checked. Every later entry is cast to BT_Dokument too, so the list must hold one
                // type throughout or the cast throws InvalidCastException.
                if (wersje.Count > 1 && wersje[0] is SytaVio.ModelPodstawowy.BT_Dokument)
                {
                    for (int i = 1; i < wersje.Count; i++)
                    {
                        SytaVio.ModelPodstawowy.BT_Dokument wersja1 = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[i-1];
                        SytaVio.ModelPodstawowy.BT_Dokument wersja2 = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[i];

                        // A version pair is skipped when either side has no CyklZycia, so a
                        // missing lifecycle is never reported by this check.
                        if (wersja2.CyklZycia != null && wersja1.CyklZycia != null)
                        {
                            // Each version's start must equal the previous entry's end exactly. A
                            // value missing on only one side counts as a mismatch. The error is
                            // attached to the later entry of the pair, wersja2.
                            if (wersja2.CyklZycia.PoczatekWersjiObiektu != wersja1.CyklZycia.KoniecWersjiObiektu)
                            {
                                DopiszBlad(bledy, wersja2, addErrors, new Blad(KatalogBledow.BladKatalogowy(446), wersja2, "PoczatekWersjiObiektu", wersja2.CyklZycia.PoczatekWersjiObiektu.ToString()));
                            }
                        }
                    }
                }

                // The progress event fires once per version list, skipped or not, with index
                // running from 1 to licznik.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }

            return bledy;
        }

        /// <summary>
        /// <para>W kolejnych wersjach obiektu data ostatniej modyfikacji obiektu, wyrażona w wartości atrybutu PoczatekWersjiObiektu klasy BT_Wersjonowanie,</para>
        /// <para>nie jest wcześniejsza niż data ostatniej modyfikacji w poprzedniej wersji obiektu, tj.</para>
        /// <para>- PoczatekWersjiObiektu wersji (b) nie jest wcześniejszy niż KoniecWersjiObiektu wersji (a).</para>
        /// <para>Transform:</para>
        /// <para>t:MapPodstawowa//gml:featureMember/BT_Dokument/cykl_zycia/BT_RozszerzonyCyklZyciaTyp/poczatekWersjiObiektu</para><para>Warunek:</para>
        /// <para>(((xs:dateTime($element1))&gt;= xs:dateTime('1900-01-01T00:00:00+01:00')) and (every $element2 in //gml:featureMember/BT_Dokument satisfies (((not($element1 &lt; $element2)) or (convert:symmetric-node-path(t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu, $element2/t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu)/(node() | @*))) or not(exists($element1))))) or not(exists($element1))</para>
        /// <para>Obszar walidacji: Obiekty archiwalne</para>
        /// </summary>
        /// <param name="addErrors">true - dodaj błędy do mapy, false - nie dodawaj</param>
        /// <returns></returns>
        public List<Blad> MJEGiB_447(bool addErrors = true)
        {
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                // This uses the same selection as MJEGiB_446: two or more versions, all treated as
                // BT_Dokument.
                if (wersje.Count > 1 && wersje[0] is SytaVio.ModelPodstawowy.BT_Dokument)
                {
                    for (int i = 1; i < wersje.Count; i++)
                    {
                        SytaVio.ModelPodstawowy.BT_Dokument wersja1 = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[i-1];
                        SytaVio.ModelPodstawowy.BT_Dokument wersja2 = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[i];

                        if (wersja2.CyklZycia != null && wersja1.CyklZycia != null)
                        {
                            // The error is raised when the later entry's KoniecWersjiObiektu is
                            // not strictly after the earlier one's, so equal end dates are
                            // reported. If either end date is missing, the lifted comparison is
                            // false and nothing is reported.
                            if (wersja2.CyklZycia.KoniecWersjiObiektu <= wersja1.CyklZycia.KoniecWersjiObiektu)
                            {
                                DopiszBlad(bledy, wersja2, addErrors, new Blad(KatalogBledow.BladKatalogowy(447), wersja2, "KoniecWersjiObiektu", wersja2.CyklZycia.KoniecWersjiObiektu.ToString()));
                            }
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }

            return bledy;
        }

        /// <summary>
        /// <para>KoniecWersjiObiektu nie wcześniej niż: PoczatekWersjiObiektu, StartObiekt.</para>
        /// <para>Transform:</para>
        /// <para>t:MapPodstawowa//gml:featureMember/BT_Dokument/cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu</para>
        /// <para>Warunek:</para>
        /// <para>(((xs:dateTime($element1)) is not &gt;=xs:dateTime(t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/poczatekWersjiObiektu)) or not(exists($element1))) and (((xs:dateTime($element1)) is not &gt;=xs:dateTime(t:BT_ObiektWersjonowany/t:koniecObiekt/*[1])) or not(exists($element1))) and (t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/poczatekWersjiObiektu = t:BT_ObiektWersjonowany/t:startObiekt/*[1]) and (t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/poczatekWersjiObiektu is &gt;= t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu) and (t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu = t:BT_ObiektWersjonowany/t:koniecObiekt/*[1])</para>
        /// <para>Obszar walidacji: Obiekt archiwalny bieżący i ostatnią wersją obiektu archiwalnego (o ile kilka wersji obiektu)</para>
        /// </summary>
        /// <param name="addErrors">true - dodaj błędy do mapy, false - nie dodawaj</param>
        /// <returns>Lista błędów</returns>
        public List<Blad> MJEGiB_448(bool addErrors = true)
        {
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                if (wersje.Count > 1 && wersje[0] is SytaVio.ModelPodstawowy.BT_Dokument)
                {
                    // Entry 0 is handled as the first version here. It gets the full set of
                    // conditions, while the later entries are checked in the loop below.
                    SytaVio.ModelPodstawowy.BT_Dokument ostatnia = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[0];

                    // Without KoniecObiekt, the start of the version must equal StartObiekt and
                    // must be strictly before the end of the version. With KoniecObiekt, the end
                    // of the version must also not be after KoniecObiekt.
                    if (ostatnia.KoniecObiekt == null)
                    { 
                        if (ostatnia.CyklZycia != null)
                        {
                            // A start date that is present but lacks an end date gives false for
                            // >=. Such a version is flagged only when its start differs from
                            // StartObiekt.
                            if (ostatnia.StartObiekt != ostatnia.CyklZycia.PoczatekWersjiObiektu || 
                                ostatnia.CyklZycia.PoczatekWersjiObiektu >= ostatnia.CyklZycia.KoniecWersjiObiektu)
                            {
                                DopiszBlad(bledy, ostatnia, addErrors, new Blad(KatalogBledow.BladKatalogowy(448), ostatnia, "KoniecWersjiObiektu", ostatnia.CyklZycia.KoniecWersjiObiektu.ToString()));
                            }
                        }
                    }
                    else
                    {
                        if (ostatnia.CyklZycia != null)
                        {
                            if (ostatnia.StartObiekt != ostatnia.CyklZycia.PoczatekWersjiObiektu ||
                                ostatnia.CyklZycia.PoczatekWersjiObiektu >= ostatnia.CyklZycia.KoniecWersjiObiektu ||
                                ostatnia.CyklZycia.KoniecWersjiObiektu > ostatnia.KoniecObiekt)
                            {
                                DopiszBlad(bledy, ostatnia, addErrors, new Blad(KatalogBledow.BladKatalogowy(448), ostatnia, "KoniecWersjiObiektu", ostatnia.CyklZycia.KoniecWersjiObiektu.ToString()));
                            }
                        }
                    }
                    // The loop skips index 0 only, so the last version is checked here too.
                    for (int i = 1; i < wersje.Count; i++)
                    {
                        SytaVio.ModelPodstawowy.BT_Dokument wersja = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[i];

                        if (wersja.CyklZycia != null)
                        {
                            // An inner version must begin strictly after StartObiekt and strictly
                            // before its own end. A start equal to StartObiekt is reported.
                            if (wersja.StartObiekt >= wersja.CyklZycia.PoczatekWersjiObiektu ||
                                wersja.CyklZycia.PoczatekWersjiObiektu >= wersja.CyklZycia.KoniecWersjiObiektu)
                            {
                                DopiszBlad(bledy, wersja, addErrors, new Blad(KatalogBledow.BladKatalogowy(448), wersja, "KoniecWersjiObiektu", wersja.CyklZycia.KoniecWersjiObiektu.ToString()));
                            }
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }
            return bledy;
        }

        /// <summary>
        /// <para>W zestawie danych nie mogą istnieć co najmniej dwie wersje o tej samej wartości atrybutu KoniecWersjiObiektu.</para>
        /// <para>Transform:</para>
        /// <para>t:MapPodstawowa//gml:featureMember/BT_Dokument/cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu</para>
        /// <para>Warunek:</para>
        /// <para>(((xs:dateTime($element1))&gt;= xs:dateTime('1995-02-01T00:00:00+01:00')) and (every $element2 in //gml:featureMember/BT_Dokument satisfies (((not(($element1 &lt; $element2) and ($element2 &lt; 3000-01-01T00:00:00+01:00))) or (convert:symmetric-node-path(t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu, $element2/t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu)/(node() | @*))) or not(exists($element1))))) or not(exists($element1))</para>
        /// <para>Obszar walidacji: Obiekty archiwalne</para>
        /// </summary>
        /// <param name="addErrors">true - dodaj błędy do mapy, false - nie dodawaj</param>
        /// <returns>lista błędów</returns>
        public List<Blad> MJEGiB_449(bool addErrors = true)
        {
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                if (wersje.Count > 1 && wersje[0] is SytaVio.ModelPodstawowy.BT_Dokument)
                {
                    // ilosc is reset for each entry and counts earlier versions in the list that
                    // have the same end date as the current one.
                    int ilosc = 0;
                    for (int i = 0; i < wersje.Count; i++)
                    {
                        SytaVio.ModelPodstawowy.BT_Dokument wersja = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[i];
                        ilosc = 0;

                        if (wersja.CyklZycia != null)
                        {
                            if (wersja.CyklZycia.KoniecWersjiObiektu != null)
                            {
                                for (int j = 0; j < i; j++)
                                {
                                    SytaVio.ModelPodstawowy.BT_Dokument poprzednia = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[j];
                                    if (poprzednia.CyklZycia != null && poprzednia.CyklZycia.KoniecWersjiObiektu == wersja.CyklZycia.KoniecWersjiObiektu)
                                    {
                                        ilosc += 1;
                                    }
                                }
                            }
                        }
                        // An entry is reported when an earlier version has the same end date.
                        // Example: equal end dates at indexes 0 and 3 give an error for index 3.
                        if (ilosc > 0)
                        {
                            DopiszBlad(bledy, wersja, addErrors, new Blad(KatalogBledow.BladKatalogowy(449), wersja, "KoniecWersjiObiektu", wersja.CyklZycia.KoniecWersjiObiektu.ToString()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }
            return bledy;
        }

        /// <summary>
        /// <para>Dla ostatniej wersji obiektu archiwalnego (znajdującego się w strefie oddziaływania) oraz obiektu archiwalnego bieżącego (poza strefą oddziaływania),</para>
        /// <para>wartość atrybutu KoniecObiekt, określającego czas przestania istnienia obiektu,</para>
        /// <para>jest równa wartości atrybutu KoniecWersjiObiektu, w wartości atrybutu cyklZycia, umożliwiającej odwzorowanie historii wersji obiektu.</para>
        /// <para>Transform:</para>
        /// <para>t:MapPodstawowa//gml:featureMember/BT_Dokument/t:koniecObiekt</para>
        /// <para>Warunek:</para>
        /// <para>((every $element2 in //gml:featureMember/BT_Dokument satisfies (((not(($element2/t:BT_ObiektWersjonowany/t:koniecObiekt/*[1] = 3000-01-01T00:00:00+01:00))) or (convert:symmetric-node-path($element1, $element2/t:BT_ObiektWersjonowany/t:koniecObiekt/*[1])/(node() | @*))) or not(exists($element1))))) or not(exists($element1))</para>
        /// <para>Obszar walidacji: Obiekty archiwalne</para>
        /// </summary>
        /// <param name="addErrors">true - dodaj błędy do mapy, false - nie dodawaj</param>
        /// <returns>lista błędów</returns>
        public List<Blad> MJEGiB_450(bool addErrors = true)
        {
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();
            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                if (wersje.Count > 1 && wersje[0] is SytaVio.ModelPodstawowy.BT_Dokument)
                {
                    // Here the last list element is taken as the version that must close the
                    // object.
                    SytaVio.ModelPodstawowy.BT_Dokument wersja = (SytaVio.ModelPodstawowy.BT_Dokument)wersje[wersje.Count - 1];

                    // The check applies only when the object has ended (KoniecObiekt set) and the
                    // version has a lifecycle. Otherwise nothing is reported.
                    if (wersja.KoniecObiekt != null && wersja.CyklZycia != null)
                    {
                        // The equality must be exact. A KoniecWersjiObiektu that is missing while
                        // KoniecObiekt is set counts as a mismatch.
                        if(wersja.KoniecObiekt != wersja.CyklZycia.KoniecWersjiObiektu)
                        {
                            DopiszBlad(bledy, wersja, addErrors, new Blad(KatalogBledow.BladKatalogowy(450), wersja, "KoniecObiekt", wersja.KoniecObiekt.ToString()));
                        }
                    }
                }
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie poprawności formatu wartości atrybutu oznKancelaryjneDokumentu.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_451(bool addErrors = true)
        {
            // RESTRICTION

            List<Blad> bledy = new List<Blad>();
            // This check does not inspect data. It always adds one entry with no object, marked
            // kontrolaManualna, so that the report shows the item needs a manual check.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(451), null, "oznKancelaryjneDokumentu", "") { WagaBledu = WagaBledu.kontrolaManualna, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie poprawności formatu wartości atrybutu rodzajDokumentu.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_452(bool addErrors = true)
        {
            // RESTRICTION

            List<Blad> bledy = new List<Blad>();
            // This is a manual check like MJEGiB_451: one entry with no object and severity
            // kontrolaManualna.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(452), null, "rodzajDokumentu", "") { WagaBledu = WagaBledu.kontrolaManualna, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie poprawności formatu wartości atrybutu dataDokumentu.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_453(bool addErrors = true)
        {
            // złożoność kombinatoryczna więc tylko manual

            List<Blad> bledy = new List<Blad>();
            // This is a manual check: one entry with no object, severity kontrolaManualna.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(453), null, "dataDokumentu", "") { WagaBledu = WagaBledu.kontrolaManualna, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie poprawności formatu wartości atrybutu sygnaturaDokumentu.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_454(bool addErrors = true)
        {
            // RESTRICTION

            List<Blad> bledy = new List<Blad>();
            // This is a manual check: one entry with no object, severity kontrolaManualna.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(454), null, "sygnaturaDokumentu", "") { WagaBledu = WagaBledu.kontrolaManualna, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie wymagalności atrybutu sygnaturaDokumentu
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_455(bool addErrors = true)
        {
            // RESTRICTION - wymagany, więc błąd

            int licznik = dokumenty.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();

            foreach (SytaVio.ModelPodstawowy.BT_Dokument dokument in dokumenty.Values)
            {
                // An empty signature is treated the same as a missing one and reported with the
                // value "brak".
                if(string.IsNullOrEmpty(dokument.SygnaturaDokumentu))
                {
                    DopiszBlad(bledy, dokument, addErrors, new Blad(KatalogBledow.BladKatalogowy(455), dokument, "SygnaturaDokumentu", "brak"));
                }

                // Progress here reports the document Id instead of the generic "lista obiektów"
                // label.
                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dokument.Id, index++, licznik));
            }
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie poprawności formatu wartości atrybutu nazwaTworcyDokumentu.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_456(bool addErrors = true)
        {
            // RESTRICTION

            List<Blad> bledy = new List<Blad>();
            // This is a manual check: one entry with no object, severity kontrolaManualna.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(456), null, "nazwaTworcyDokumentu", "") { WagaBledu = WagaBledu.kontrolaManualna, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie poprawności formatu wartości atrybutu opisDokumentu.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_457(bool addErrors = true)
        {
            // RESTRICTION

            List<Blad> bledy = new List<Blad>();
            // This is a manual check: one entry with no object, severity kontrolaManualna.
            DopiszBlad(bledy, null, addErrors, new Blad(KatalogBledow.BladKatalogowy(457), null, "opisDokumentu", "") { WagaBledu = WagaBledu.kontrolaManualna, Uwagi = "Nie wykonano - kontrola manualna" });
            return bledy;
        }

        /// <summary>
        /// <para>Obiekt archiwalny nie ma relacji do załącznika, którego koniec wersji nastąpił wcześniej.</para>
        /// <para>Transform:</para>
        /// <para>t:MapPodstawowa//gml:featureMember/BT_Dokument/t:zalacznikDokumentu</para>
        /// <para>Warunek:</para>
        /// <para>every $element2 in //gml:featureMember/BT_Dokument satisfies (((not($element1/@xlink:href = $element2/@gml:id)) or not(exists($element2/t:cykl_zycia/BT_RozszerzonyCyklZyciaTyp/koniecWersjiObiektu))) or not(exists($element1)))</para>
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_458(bool addErrors = true)
        {
            int licznik = dokumenty.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();

            foreach (SytaVio.ModelPodstawowy.BT_Dokument dokument in dokumenty.Values)
            {
                // Only non-archival documents that have at least one attachment are examined. A
                // null or empty attachment list is skipped.
                if (!dokument.Archiwalny && dokument.ZalacznikDokumentu != null && dokument.ZalacznikDokumentu.Count > 0)
                {
                    foreach (SytaVio.ModelPodstawowy.BT_Dokument zalacznik in dokument.ZalacznikDokumentu)
                    {
                        // Each archival attachment produces its own error on the referring
                        // document, with the attachment Id as the value. An attachment listed
                        // twice is reported twice.
                        if (zalacznik.Archiwalny)
                        {
                            DopiszBlad(bledy, dokument, addErrors, new Blad(KatalogBledow.BladKatalogowy(458), dokument, "ZalacznikDokumentu", zalacznik.Id));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(dokument.Id, index++, licznik));
            }
            return bledy;
        }

        /// <summary>
        /// Sprawdzenie poprawności formatu wartości atrybutu przestrzenNazw tożsamości operatu technicznego.
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_459(bool addErrors = true)
        {
            int licznik = operaty.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();

            foreach (SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny operat in operaty.Values)
            {
                // A missing IdIIP or a missing namespace becomes "". An empty string fails the
                // pattern, so such operats are reported with an empty value.
                string przestrzen = "";
                if (operat.IdIIP != null)
                { 
                    przestrzen = operat.IdIIP.PrzestrzenNazw ?? "";
                }

                // The dots are escaped, so they match only literal dots. \d* accepts zero or more
                // digits, so "PL.PZGiK.123.EGiB" passes and so does "PL.PZGiK..EGiB". The anchors
                // forbid any leading or trailing text.
                string regex = @"^PL\.PZGiK\.\d*\.EGiB$";
                if(!Regex.IsMatch(przestrzen, regex))
                {
                    DopiszBlad(bledy, operat, addErrors, new Blad(KatalogBledow.BladKatalogowy(459), operat, "przestrzenNazw", przestrzen));
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(operat.Id, index++, licznik));
            }

            return bledy;
        }

        /// <summary>
        /// <para>W zestawie danych nie ma dwóch obiektów operat, z tych samych wartości atrybutów przestrzenNazw, lokalnyId oraz wersjaId klasy tożsamość</para>
        /// <para>Transform:</para>
        /// <para>t:MapEwidencja/t:FunkcjonalnosciKosultacji/t:operat</para>
        /// <para>Warunek:</para>
        /// <para>((every $element2 in //gml:featureMember[exists(t:EGB_OperatTechniczny)] satisfies (((not(($element1/@xlink:href = $element2/@gml:id)) or not(((every $element3, $element4 in ($element1/t:EGB_OperatTechniczny/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw | $element1/t:EGB_OperatTechniczny/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId | $element1/t:EGB_OperatTechniczny/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:wersjaId) satisfies ((deep-equal($element3, $element4, "http://www.w3.org/2005/xpath-functions/collation/codepoint")) and data($element3) = data($element4))) = http://saxon.sf.net/accessorFn?class=net.sf.saxon.functions.SequenceOfEmptySequenceFunction&amp;obj=gml:featureMember[exists(t:EGB_OperatTechniczny) and (every $element5, $element6 in ($element2/t:EGB_OperatTechniczny/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw | $element2/t:EGB_OperatTechniczny/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId | $element2/t:EGB_OperatTechniczny/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:wersjaId) satisfies ((deep-equal($element5, $element6, "http://www.w3.org/2005/xpath-functions/collation/codepoint")) and data($element5) = data($element6)))])))) or not(exists($element2/t:EGB_OperatTechniczny)))) or not(exists($element1)))</para>
        /// <para>Identyfikator typu RestrictionTest: MJ-EGiB-460lab</para>
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_460(bool addErrors = true)
        {
            int licznik = operaty.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();

            HashSet<string> ids = new HashSet<string>();
            foreach (SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny operat in operaty.Values)
            {
                // Operats without IdIIP take no part in the uniqueness check.
                if (operat.IdIIP != null)
                {
                    string przestrzen = operat.IdIIP.PrzestrzenNazw ?? "";
                    string lokalnyId = operat.IdIIP.LokalnyId ?? "";
                    // wersjaId is turned into text with ToString(), so its text form, not its
                    // value, decides equality.
                    string wersjaId = operat.IdIIP.WersjaId == null ? "" : operat.IdIIP.WersjaId.ToString();
                    // The three parts are joined with no separator. Example: namespace "A" with
                    // local id "BC" and namespace "AB" with local id "C" give the same key "ABC".
                    string ciagTozsame = przestrzen + lokalnyId + wersjaId;

                    // The first operat with a given key is accepted, and each later one is
                    // reported. Which operat counts as first depends on the enumeration order of
                    // operaty.Values.
                    if (!ids.Contains(ciagTozsame))
                    {
                        ids.Add(ciagTozsame);
                    }
                    else
                    {
                        DopiszBlad(bledy, operat, addErrors, new Blad(KatalogBledow.BladKatalogowy(460), operat, "idIIP", ciagTozsame));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs(operat.Id, index++, licznik));
            }

            return bledy;
        }

        /// <summary>
        /// <para>Wszystkie operaty łączy zależność: StartObiekt w kolejnych wersjach jest taki sam.</para>
        /// <para>Transform:</para>
        /// <para>t:MapEwidencja/t:EGB_OperatTechniczny</para>
        /// <para>Warunek:</para>
        /// <para>((convert:symmetric-node-path(t:EGB_ObiektWersjonowany/t:startObiekt/*[1], preceding-sibling::t:EGB_OperatTechniczny[deep-equal(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw, current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw, eng-GB) and data(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw) = data(current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw) and deep-equal(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId, current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId, eng-GB) and data(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId) = data(current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId)]/t:EGB_ObiektWersjonowany/t:startObiekt/*[1], false())/(node() | @*)))</para>
        /// <para>Obszar walidacji: Obiekty archiwalne</para>
        /// <para>Identyfikator typu RestrictionTest: MJ-EGiB-461mlaiAr</para>
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_461(bool addErrors = true)
        {
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();

            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                // Only operats with at least two versions are checked. The whole list is cast to
                // EGB_OperatTechniczny.
                if (wersje.Count > 1 && wersje[0] is SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny)
                {
                    // The reference is StartObiekt of the last list element. Every element,
                    // including that last one, is compared with it, so a list where every
                    // StartObiekt is missing passes.
                    DateTime? start = ((SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny)wersje[wersje.Count - 1]).StartObiekt;
                    foreach (SytaVio.GML.IObiektWersjonowany element in wersje)
                    {
                        SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny wersja = (SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny)element;
                        // Each differing version is reported separately. Example: with 3 versions
                        // where only the first differs, one error is raised.
                        if (start != wersja.StartObiekt)
                        {
                            DopiszBlad(bledy, wersja, addErrors, new Blad(KatalogBledow.BladKatalogowy(461), wersja, "StartObiekt", wersja.StartObiekt.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }

            return bledy;
        }

        /// <summary>
        /// <para>StartWersjaObiekt jest równy StartObiekt w pierwszej wersji obiektu.</para>
        /// <para>Transform:</para>
        /// <para>t:MapEwidencja/t:EGB_OperatTechniczny/t:EGB_ObiektWersjonowany/t:startObiekt</para>
        /// <para>Warunek:</para>
        /// <para>((node-name(.[parent::node()[last()]]/../t:EGB_ObiektWersjonowany/t:startWersjaObiekt[1]) = fn:QName("http://www.w3.org/2001/XMLSchema", "xs:dateTime")) and ((data(current()) = data(../t:EGB_ObiektWersjonowany/t:startWersjaObiekt[1]))))</para>
        /// <para>Obszar walidacji: Obiekty aktualne</para>
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_462(bool addErrors = true)
        {
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();

            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                // Count > 0 means single-version operats are included, but only entry 0 of each
                // list is checked.
                if (wersje.Count > 0 && wersje[0] is SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny)
                {
                    SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny obiekt = (SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny)wersje[0];
                    // StartObiekt and StartWersjaObiekt must match exactly. If only one of them is
                    // missing, an error is raised.
                    if (obiekt.StartObiekt != obiekt.StartWersjaObiekt)
                    {
                        DopiszBlad(bledy, obiekt, addErrors, new Blad(KatalogBledow.BladKatalogowy(462), obiekt, "StartWersjaObiekt", obiekt.StartWersjaObiekt.ToString()));
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }

            return bledy;
        }

        /// <summary>
        /// <para>StartWersjaObiekt w wartości atrybutu cyklZycia showający kolejne wersje operatu (oprócz pierwszej) jest równy KoniecWersjiObiektu wersji poprzedniej.</para>
        /// <para>Transform:</para>
        /// <para>t:MapEwidencja/t:EGB_OperatTechniczny</para>
        /// <para>Warunek:</para>
        /// <para>((convert:symmetric-node-path(t:EGB_ObiektWersjonowany/t:startWersjaObiekt[1], preceding-sibling::t:EGB_OperatTechniczny[deep-equal(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw, current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw, eng-GB) and data(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw) = data(current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:przestrzenNazw) and deep-equal(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId, current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId, eng-GB) and data(t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId) = data(current()/t:identyfikatorIIP/BT_TozsamoscObiektuTyp/t:lokalnyId)]/t:EGB_ObiektWersjonowany/t:startWersjaObiekt[1], false())/(node() | @*)))</para>
        /// <para>Obszar walidacji: Obiekty archiwalne</para>
        /// </summary>
        /// <param name="addErrors"></param>
        /// <returns></returns>
        public List<Blad> MJEGiB_463(bool addErrors = true)
        {
            int licznik = obiektyWersje.Count;
            int index = 1;
            List<Blad> bledy = new List<Blad>();

            foreach (List<SytaVio.GML.IObiektWersjonowany> wersje in obiektyWersje.Values)
            {
                if (wersje.Count > 1 && wersje[0] is SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny)
                {
                    // Index 0 is skipped, so the first entry's StartWersjaObiekt is never checked
                    // by this rule.
                    for (int i = 1; i < wersje.Count; i++)
                    {
                        SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny wersja = (SytaVio.EGiB.PodstawaPrawna.EGB_OperatTechniczny)wersje[i];
                        // Only a version start earlier than StartObiekt is reported. Equal values
                        // pass, and a missing value on either side makes the lifted comparison
                        // false, so nothing is reported.
                        if (wersja.StartWersjaObiekt < wersja.StartObiekt)
                        { 
                            DopiszBlad(bledy, wersja, addErrors, new Blad(KatalogBledow.BladKatalogowy(463), wersja, "StartWersjaObiekt", wersja.StartWersjaObiekt.ToString()));
                        }
                    }
                }

                MJNoticeForProcedure?.Invoke(this, new MJEventArgs("lista obiektów", index++, licznik));
            }

            return bledy;
        }
    }
}
