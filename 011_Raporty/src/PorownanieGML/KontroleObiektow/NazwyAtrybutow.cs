/*
 * Static partial classes nest attribute-name constants under the object type they belong to: EGIB
 * types under EGIB, and the document type under ModelPodstawowy. Since the classes are partial,
 * other declarations of the same classes can add more members to these groups. Nested classes
 * declared without a modifier are private, so each group can be reached only from code inside its
 * enclosing class.
 */
namespace PorownanieGML.KontroleObiektow
{
    // Names of the compared attributes: GMLComparer keys its results with nameof of these
    // members (as it uses plain strings for other types), so each constant holds its own name.
    static partial class EGIB
    {
        /// <summary>
        /// These three constants sit directly in EGIB, so code in any of its nested classes can use
        /// them without qualification.
        /// </summary>
        internal const string dokument2 = nameof(dokument2);
        internal const string podstawaPrawnaUsunieciaObiektu = nameof(podstawaPrawnaUsunieciaObiektu);
        internal const string podstawaPrawnaUtworzeniaWersjiObiektu = nameof(podstawaPrawnaUtworzeniaWersjiObiektu);
        static partial class Adres
        {
            /// <summary>
            /// nameof yields the identifier exactly as spelled, including case, so renaming a
            /// constant also changes the string it holds.
            /// </summary>
            internal const string Gmina = nameof(Gmina);
            internal const string KodPocztowy = nameof(KodPocztowy);
            internal const string Kraj = nameof(Kraj);
            internal const string Miejscowosc = nameof(Miejscowosc);
            internal const string NazwaWlasna = nameof(NazwaWlasna);
            internal const string NrLokalu = nameof(NrLokalu);
            internal const string NumerPorzadkowy = nameof(NumerPorzadkowy);
            internal const string Powiat = nameof(Powiat);
            internal const string TerytMiejscowosci = nameof(TerytMiejscowosci);
            internal const string TerytUlicy = nameof(TerytUlicy);
            internal const string Ulica = nameof(Ulica);
            internal const string Wojewodztwo = nameof(Wojewodztwo);
        }
        static partial class Arkusz
        {
            /// <summary>
            /// The values are plain strings, so a lookup that uses one of them matches only a key
            /// with exactly the same spelling.
            /// </summary>
            internal const string IdArkusza = nameof(IdArkusza);
            internal const string LokalizacjaArkusza = nameof(LokalizacjaArkusza);
            internal const string NrArkusza = nameof(NrArkusza);
            internal const string PunktGranicyArkusza = nameof(PunktGranicyArkusza);
        }
        static partial class Budynek
        {
            /// <summary>
            /// Budynek mixes identifiers that start with a capital letter (IdBudynku) and with a
            /// lower-case letter (nrBudynku), and the values keep that case. A case-sensitive match
            /// for "idBudynku" therefore would not find "IdBudynku".
            /// </summary>
            internal const string BudynekGotowyNaSzybkiInternet = nameof(BudynekGotowyNaSzybkiInternet);
            internal const string DodatkoweInformacje = nameof(DodatkoweInformacje);
            internal const string IdBudynku = nameof(IdBudynku);
            internal const string InnaFunkcjaBudynku = nameof(InnaFunkcjaBudynku);
            internal const string LacznaPowUzytkLokaliNiewyodrebionych = nameof(LacznaPowUzytkLokaliNiewyodrebionych);
            internal const string adresBudynku = nameof(adresBudynku);
            internal const string czyWiata = nameof(czyWiata);
            internal const string dataOddaniaDoUzytkowaniaBudynku = nameof(dataOddaniaDoUzytkowaniaBudynku);
            internal const string dataRozbiorkiBudynku = nameof(dataRozbiorkiBudynku);
            /// <summary>
            /// The same text, "dataWyceny", is also declared in Dzialka; the two constants are
            /// equal strings, so the value alone does not tell which type it came from.
            /// </summary>
            internal const string dataWyceny = nameof(dataWyceny);
            internal const string dzialkaZabudowanaBudynkiem = nameof(dzialkaZabudowanaBudynkiem);
            internal const string glownaFunkcjaBudynku = nameof(glownaFunkcjaBudynku);
            internal const string informacjaDotyczacaCzesciBudynku = nameof(informacjaDotyczacaCzesciBudynku);
            internal const string jrDlaBudynku = nameof(jrDlaBudynku);
            internal const string klasaWgPKOB = nameof(klasaWgPKOB);
            internal const string lacznaLiczbaIzbWBudynku = nameof(lacznaLiczbaIzbWBudynku);
            internal const string lacznaPowUzytkowaLokaliWyodrebnionych = nameof(lacznaPowUzytkowaLokaliWyodrebnionych);
            internal const string liczbaKondygnacjiNadziemnych = nameof(liczbaKondygnacjiNadziemnych);
            internal const string liczbaKondygnacjiPodziemnych = nameof(liczbaKondygnacjiPodziemnych);
            internal const string liczbaLokaliOOkreslonejLiczbieIzb = nameof(liczbaLokaliOOkreslonejLiczbieIzb);
            internal const string liczbaUjawnionychSamodzielnychLokali = nameof(liczbaUjawnionychSamodzielnychLokali);
            internal const string materialScianZewn = nameof(materialScianZewn);
            internal const string nrBudynku = nameof(nrBudynku);
            internal const string numerElektronicznejKW = nameof(numerElektronicznejKW);
            internal const string numerKW = nameof(numerKW);
            internal const string numerRejestruZabytkow = nameof(numerRejestruZabytkow);
            internal const string powZabudowy = nameof(powZabudowy);
            internal const string powierzchniaUzytkowaBudynkuWgProjektuBudowlanego = nameof(powierzchniaUzytkowaBudynkuWgProjektuBudowlanego);
            internal const string powierzchniaUzytkowaBudynkuZObmiarow = nameof(powierzchniaUzytkowaBudynkuZObmiarow);
            internal const string powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = nameof(powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali);
            internal const string przyczynaRozbiorkiBudynku = nameof(przyczynaRozbiorkiBudynku);
            internal const string rodzajWgKST = nameof(rodzajWgKST);
            internal const string rokZakonczeniaBudowy = nameof(rokZakonczeniaBudowy);
            internal const string rokZakonczeniaPrzebudowy = nameof(rokZakonczeniaPrzebudowy);
            internal const string stanUzytkowaniaBudynku = nameof(stanUzytkowaniaBudynku);
            internal const string statusBudynku = nameof(statusBudynku);
            internal const string stopienPewnosciUstaleniaDatyBudowy = nameof(stopienPewnosciUstaleniaDatyBudowy);
            internal const string stopienPewnosciUstaleniaDatyPrzebudowy = nameof(stopienPewnosciUstaleniaDatyPrzebudowy);
            internal const string wartoscBudynku = nameof(wartoscBudynku);
            internal const string wiekZakonczeniaBudowy = nameof(wiekZakonczeniaBudowy);
            internal const string wiekZakonczeniaPrzebudowy = nameof(wiekZakonczeniaPrzebudowy);
            internal const string zakresPrzebudowy = nameof(zakresPrzebudowy);
        }
        static partial class Dzialka
        {
            /// <summary>
            /// Several names here, such as numerKW, numerElektronicznejKW and dataWyceny, repeat
            /// names in Budynek and produce identical strings.
            /// </summary>
            internal const string adresDzialki = nameof(adresDzialki);
            internal const string dataWyceny = nameof(dataWyceny);
            /// <summary>
            /// Here the name starts with a lower-case letter, while Budynek's DodatkoweInformacje
            /// starts with a capital, so their strings differ only in case.
            /// </summary>
            internal const string dodatkoweInformacje = nameof(dodatkoweInformacje);
            internal const string dzialkaObjetaFormaOchronyPrzyrody = nameof(dzialkaObjetaFormaOchronyPrzyrody);
            internal const string idDzialki = nameof(idDzialki);
            internal const string idRejonuStatystycznego = nameof(idRejonuStatystycznego);
            internal const string informacjaODokladnReprezentacjiPola = nameof(informacjaODokladnReprezentacjiPola);
            internal const string jrg2 = nameof(jrg2);
            internal const string klasouzytekWGranicachDzialki = nameof(klasouzytekWGranicachDzialki);
            internal const string lokalizacjaDzialki = nameof(lokalizacjaDzialki);
            internal const string nrDzialki = nameof(nrDzialki);
            internal const string nrDzialkiLicznik = nameof(nrDzialkiLicznik);
            internal const string nrDzialkiMianownik = nameof(nrDzialkiMianownik);
            internal const string nrRejestruZabytkow = nameof(nrRejestruZabytkow);
            internal const string numerElektronicznejKW = nameof(numerElektronicznejKW);
            internal const string numerKW = nameof(numerKW);
            internal const string powierzchniaEwidencyjna = nameof(powierzchniaEwidencyjna);
            internal const string punktGranicyDzialki = nameof(punktGranicyDzialki);
            internal const string wartoscGruntu = nameof(wartoscGruntu);
            internal const string waznoscDo = nameof(waznoscDo);
            internal const string waznoscOd = nameof(waznoscOd);
        }
        static partial class JednostkaEwidencyjna
        {
            /// <summary>
            /// nazwaWlasna starts with a lower-case letter, unlike Adres.NazwaWlasna, so the two
            /// strings are not equal.
            /// </summary>
            internal const string idJednostkiEwid = nameof(idJednostkiEwid);
            internal const string nazwaWlasna = nameof(nazwaWlasna);
            internal const string punktGranicyJednostkiEwidencyjnej = nameof(punktGranicyJednostkiEwidencyjnej);
        }
        static partial class Klasouzytek
        {
            internal const string oznaczenieKlasouzytku = nameof(oznaczenieKlasouzytku);
            internal const string powierzchniaEwidencyjnaKlasouzytku = nameof(powierzchniaEwidencyjnaKlasouzytku);
        }
        static partial class KontrukKlasyfikacyjny
        {
            internal const string idKonturu = nameof(idKonturu);
            internal const string lokalizacjaKonturu = nameof(lokalizacjaKonturu);
            internal const string ozk = nameof(ozk);
            internal const string oznaczenieTypuGleby = nameof(oznaczenieTypuGleby);
            internal const string ozu = nameof(ozu);
        }
        static partial class Lokal
        {
            /// <summary>
            /// The value "nrLokalu" differs in case from Adres.NrLokalu ("NrLokalu").
            /// </summary>
            internal const string nrLokalu = nameof(nrLokalu);
        }
        static partial class OperatTechniczny
        {
            internal const string dataPrzyjeciaDoPZGIK = nameof(dataPrzyjeciaDoPZGIK);
            internal const string dataSporzadzenia = nameof(dataSporzadzenia);
            internal const string identyfikatorOperatuWgPZGIK = nameof(identyfikatorOperatuWgPZGIK);
            internal const string nazwaTworcy = nameof(nazwaTworcy);
            internal const string opisOperatu = nameof(opisOperatu);
        }
        static partial class Podmiot
        {
            static partial class OsobaFizyczna
            {
                /// <summary>
                /// This group is nested two levels deep and is private to Podmiot, so only code
                /// inside Podmiot can reach this constant.
                /// </summary>
                internal const string oznDokumentuStwierdzajacegoTozsamosc = nameof(oznDokumentuStwierdzajacegoTozsamosc);
            }
        }
        static partial class PunktGraniczny
        {
            internal const string bladPolozeniaWzgledemOsnowy = nameof(bladPolozeniaWzgledemOsnowy);
            internal const string czyPunktNalezyDoSpornejGranicy = nameof(czyPunktNalezyDoSpornejGranicy);
            /// <summary>
            /// Equal to Dzialka.dodatkoweInformacje as a string.
            /// </summary>
            internal const string dodatkoweInformacje = nameof(dodatkoweInformacje);
            internal const string idPunktu = nameof(idPunktu);
            internal const string kodRzeduGranicy = nameof(kodRzeduGranicy);
            internal const string kodStabilizacji = nameof(kodStabilizacji);
            internal const string oznWMaterialeZrodlowym = nameof(oznWMaterialeZrodlowym);
            internal const string zrodloDanychZRD = nameof(zrodloDanychZRD);
        }
        static partial class UdzialWladania
        {
            internal const string rodzajWladania = nameof(rodzajWladania);
        }
        static partial class UdzialWlasnosci
        {
            internal const string grupaRejestrowa = nameof(grupaRejestrowa);
            internal const string podmiotUdzialuWlasnosci = nameof(podmiotUdzialuWlasnosci);
            internal const string rodzajPrawa = nameof(rodzajPrawa);
            internal const string udzialGospNierSPLubJST = nameof(udzialGospNierSPLubJST);
        }
        static partial class Zmiana
        {
            /// <summary>
            /// Zmiana holds dokument1, while dokument2 is declared one level up in EGIB and is
            /// visible here without qualification.
            /// </summary>
            internal const string dataAkceptacjiZmiany = nameof(dataAkceptacjiZmiany);
            internal const string dataPrzyjeciaZgloszeniaZmiany = nameof(dataPrzyjeciaZgloszeniaZmiany);
            internal const string dokument1 = nameof(dokument1);
            internal const string nrZmiany = nameof(nrZmiany);
            internal const string operatTechniczny = nameof(operatTechniczny);
            internal const string opisZmiany = nameof(opisZmiany);
            internal const string startObiekt = nameof(startObiekt);
        }
    }
    static partial class ModelPodstawowy
    {
        static partial class Dokument
        {
            /// <summary>
            /// ModelPodstawowy is a separate top-level class, so its constants are reached through
            /// ModelPodstawowy, not through EGIB.
            /// </summary>
            internal const string DataDokumentu = nameof(DataDokumentu);
            internal const string OpisDokumentu = nameof(OpisDokumentu);
            internal const string OznKancelaryjneDokumentu = nameof(OznKancelaryjneDokumentu);
            internal const string Rodzaj = nameof(Rodzaj);
            internal const string RodzajDokumentu = nameof(RodzajDokumentu);
            internal const string Status = nameof(Status);
            internal const string SygnaturaDokumentu = nameof(SygnaturaDokumentu);
            internal const string Tworca = nameof(Tworca);
            internal const string Tytul = nameof(Tytul);
            internal const string Wydawca = nameof(Wydawca);
            internal const string Zalacznik = nameof(Zalacznik);
        }
    }
}
