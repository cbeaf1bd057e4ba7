using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.OgolnyObiekt;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Schema;

namespace SytaVio.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// A building record of the land and building register. It is read from GML, checked with
    /// CheckConstraints and written back with ToXml. Each schema attribute is held in a private
    /// field, and most have a paired NilReason field. That field records why a value is absent, so
    /// the checks can tell a value left out from one declared missing.
    /// </summary>
    public class EGB_Budynek : EGB_OgolnyObiekt, IGeom
    {
        /// <summary>
        /// Holds at most one geometry. The vector outline (geometria) wins, and the point
        /// georeferencja is used only when there is no outline. If both are null, the collection is
        /// empty. Check5 reports the case where both or neither are set.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                var geoms = new GeometryCollection();
                if (avd != null)
                {
                    geoms.Add(avd);
                }
                else if (aue != null)
                {
                    geoms.Add(aue);
                }

                return geoms;
            }
        }

        /// <summary>
        /// Gives the last dot-separated part of idBudynku, upper-cased and with line breaks
        /// removed. For example, "A.B.b7" gives "B7". Split always returns at least one part, so in
        /// practice only a null id skips the trimming, and then null is returned.
        /// </summary>
        public string Label
        {
            get
            {
                var label = auf;
                if (auf != null && auf.Split('.').Count() > 0)
                {
                    label = auf.Split('.')[auf.Split('.').Count() - 1].ToUpper().Replace("\n", "");
                }

                return label;
            }
        }

        //1.23. budynekGotowyNaSzybkiInternet
        private bool? auc = null;
        /// <summary>
        /// Wprost z EGiB: if true Wskazuje, że istnieje pokrycie obszaru budynku przez lokalną sieć dostępową zdolną do świadczenia usług szybkiego internetu.
        /// </summary>
        public bool? BudynekGotowyNaSzybkiInternet {
            get { return auc; }
            set { auc = value; }
        }

        //1.6. czyWiata
        private bool? auv = null;
        /// <summary>
        /// Wprost z EGiB: Stwierdza, że wydzielona część budynku jest wiatą.
        /// </summary>
        public bool? CzyWiata
        {
            get { return auv; }
            set { auv = value; }
        }
        private NilReason? auw = null;
        public NilReason? CzyWiata_nilReason
        {
            get { return auw; }
            set { auw = value; }
        }

        //1.15. dataOddaniaDoUzytkowaniaBudynku
        private DateTime? aux = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje datę oddania budynku do użyteczności, czyli wtedy gdy uzyskał co najmniej pozwolenie na użytkowanie.
        /// </summary>
        public DateTime? DataOddaniaDoUzytkowaniaBudynku
        {
            get { return aux; }
            set { aux = value; }
        }
        private NilReason? auy = null;
        public NilReason? DataOddaniaDoUzytkowaniaBudynku_nilReason
        {
            get { return auy; }
            set { auy = value; }
        }

        //1.31. dataRozbiorkiBudynku
        private DateTime? auz = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje datę dokonania zakończenia rozbiórki.
        /// </summary>
        public DateTime? DataRozbiorkiBudynku
        {
            get { return auz; }
            set { auz = value; }
        }
        private NilReason? ava = null;
        public NilReason? DataRozbiorkiBudynku_nilReason
        {
            get { return ava; }
            set { ava = value; }
        }

        //1.27. dataWyceny
        private DateTime? avb = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje datę wykonania wyceny budynku.
        /// </summary>
        public DateTime? DataWyceny
        {
            get { return avb; }
            set { avb = value; }
        }
        private NilReason? avc = null;
        public NilReason? DataWyceny_nilReason
        {
            get { return avc; }
            set { avc = value; }
        }


        //1.26. dodatkoweInformacje
        private string aud = null;
        /// <summary>
        /// Wprost z EGiB: Zawiera informacje o budynkach rozebranych, nieistniejących, powstałych na skutek podziału lub połączenia, albo innych części budynków istotnych w procesie aktualizacji ewidencji gruntów i budynków.
        /// </summary>
        public string DodatkoweInformacje
        {
            get { return aud; }
            set { aud = value; }
        }

        //1.19. geometria
        private MultiSurface avd = null;
        /// <summary>
        /// Wprost z EGiB: Zapis geometrii wektorowej budynku.
        /// </summary>
        public MultiSurface Geometria
        {
            get { return avd; }
            set { avd = value; }
        }
        private NilReason? ave = null;
        public NilReason? Geometria_nilReason
        {
            get { return ave; }
            set { ave = value; }
        }

        //1.29. georeferencja
        private Point aue = null;
        /// <summary>
        /// Wprost z EGiB: Geometria budynków w starych operatach ewidencyjnych, niepoddana jeszcze aktualizacji.
        /// </summary>
        public Point Georeferencja
        {
            get { return aue; }
            set { aue = value; }
        }

        //1.11. glownaFunkcjaBudynku
        private EGB_FunkcjaBudynku? avf = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje funkcję gospodarczą lub użytkową budynku zgodnie ze sklasyfikowaniem budynku, jako siedziby.
        /// </summary>
        public EGB_FunkcjaBudynku? GlownaFunkcjaBudynku
        {
            get { return avf; }
            set { avf = value; }
        }
        private NilReason? avg = null;
        public NilReason? GlownaFunkcjaBudynku_nilReason
        {
            get { return avg; }
            set { avg = value; }
        }


        //1.7. idBudynku
        private string auf = null;
        /// <summary>
        /// Wprost z EGiB: Identyfikator budynku składający się z oznaczenia rodzaju (B) i (3) rzeczywistego numeru porządkowego, nadanego budynkowi spoza kolejności liczbowej (B.3). Jeżeli został już nadany identyfikator (B) budynek, to pamiętać należy, że nie może być więcej (B cyfra) budynków.
        /// </summary>
        public string IdBudynku
        {
            get { return auf; }
            // Keeps NrBudynku in step with the id. The text after the last dot is parsed, so
            // "A.B.12" gives 12. With no dot, LastIndexOf returns -1 and the whole string is
            // parsed. Text that is not a number sets NrBudynku to 0, because TryParse writes 0 on
            // failure. A null id leaves the previous number unchanged.
            set { auf = value; if (auf != null) { int pos = auf.LastIndexOf('.'); int.TryParse(auf.Substring(pos + 1, auf.Length - pos - 1).Replace("\n", ""), out awr); } }
        }
        //    3.6.4 numerBudynku
        private int awr;
        /// <summary>
        /// Wprost z EGiB: Numer porządkowy budynku wyodrębniony z danego identyfikatora.
        /// </summary>
        public int NrBudynku
        {
            get { return awr; }
        }


        //1.24. informacjaDotyczacaCzesciBudynku
        private List<EGB_InfOCzesciBudynku> avh = new List<EGB_InfOCzesciBudynku>();
        public List<EGB_InfOCzesciBudynku> InformacjaDotyczacaCzesciBudynku
        {
            get { return avh; }
            set { if (value == null) { value = new List<EGB_InfOCzesciBudynku>(); } avh = value; }
        }
        private NilReason? avi = null;
        public NilReason? InformacjaDotyczacaCzesciBudynku_nilReason
        {
            get { return avi; }
            set { avi = value; }
        }


        //1.12. innaFunkcjaBudynku
        private List<EGB_FunkcjaBudynku?> aug = new List<EGB_FunkcjaBudynku?>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje funkcję gospodarczą lub użytkową budynku, czyli ustala, jak budynek jest wykorzystywany na podstawie stanu faktycznego.
        /// </summary>
        public List<EGB_FunkcjaBudynku?> InnaFunkcjaBudynku
        {
            get { return aug; }
            set { if (value == null) { value = new List<EGB_FunkcjaBudynku?>(); } aug = value; }
        }

        //1.4. klasaWgPKOB
        private EGB_KlasaWgPKOB? avj = null;
        /// <summary>
        /// Wprost z EGiB: Klasa oraz oznaczenie symbolem obiektu budowlanego zgodnie z Polską Klasyfikacją Obiektów Budowlanych (PKOB), zgodnie z Rozporządzeniem Prezesa Rady Ministrów z dnia 19 sierpnia 2004 r. w sprawie Polskiej Klasyfikacji Obiektów Budowlanych wprowadzonego postanowieniem Komitetu Rady Ministrów do spraw Cyfryzacji nr 1 z dnia 15 sierpnia 2017 r.
        /// </summary>
        public EGB_KlasaWgPKOB? KlasaWgPKOB
        {
            get { return avj; }
            set { avj = value; }
        }
        private NilReason? avk = null;
        public NilReason? KlasaWgPKOB_nilReason
        {
            get { return avk; }
            set { avk = value; }
        }


        //1.17. lacznaLiczbaIzbWBudynku
        private int? avl = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje łączną liczbę izb w lokalu mieszkalnym, a także  liczby izb poszczególnych lokali wyodrębnionych w obrębie budynku.
        /// </summary>
        public int? LacznaLiczbaIzbWBudynku
        {
            get { return avl; }
            set { avl = value; }
        }
        private NilReason? avm = null;
        public NilReason? LacznaLiczbaIzbWBudynku_nilReason
        {
            get { return avm; }
            set { avm = value; }
        }

        //1.20. lacznaPowUzytkLokaliNiewyodrebnionych
        private Area auh = null;
        /// <summary>
        /// Wprost z EGiB: Łączna powierzchnia użytkowa (m2) lokali w obrębie budynków nie wyodrębnionych jako samodzielne lokale.
        /// </summary>
        public Area LacznaPowUzytkLokaliNiewyodrebnionych
        {
            get { return auh; }
            set { auh = value; }
        }

        //1.21. lacznaPowUzytkowaLokaliWyodrebnionych
        private Area aui = null;
        /// <summary>
        /// Wprost z EGiB: Łączna powierzchnia użytkowa(m2) samodzielnych lokali w obrębie budynku.
        /// </summary>
        public Area LacznaPowUzytkowaLokaliWyodrebnionych
        {
            get { return aui; }
            set { aui = value; }
        }

        //1.13.liczbaKondygnacjiNadziemnych
        private int? avn = null;
        /// <summary>
        /// Wprost z EGiB: Liczba kondygnacji nad poziomem terenu położonych powyżej poziomu terenu w wydzielonej części lub w budynku, wraz z poddaszem użytkowym, do 1 miejsca po przecinku.
        /// </summary>
        public int? LiczbaKondygnacjiNadziemnych
        {
            get { return avn; }
            set { avn = value; }
        }
        private NilReason? avo = null;
        public NilReason? LiczbaKondygnacjiNadziemnych_nilReason
        {
            get { return avo; }
            set { avo = value; }
        }

        //1.16. liczbaKondygnacjiPodziemnych
        private int? avp = null;
        /// <summary>
        /// Wprost z EGiB: Liczba kondygnacji zlokalizowanych poniżej poziomy terenu, które są nie bardziej wystające ponad teren przylegający w obrębie obrysu zewnętrznego budynku lub części budynku.
        /// </summary>
        public int? LiczbaKondygnacjiPodziemnych
        {
            get { return avp; }
            set { avp = value; }
        }
        private NilReason? avq = null;
        public NilReason? LiczbaKondygnacjiPodziemnych_nilReason
        {
            get { return avq; }
            set { avq = value; }
        }

        //1.18. liczbaLokaliOOkreslonejLiczbieIzb
        private EGB_LiczbaLokali avr = null;
        /// <summary>
        /// Wprost z EGiB: Informacja o liczbie lokali samodzielnych ogółem w tym mieszkalnych o określonej liczbie izb.
        /// </summary>
        public EGB_LiczbaLokali LiczbaLokaliOOkreslonejLiczbieIzb
        {
            get { return avr; }
            set { avr = value; }
        }
        private NilReason? avs = null;
        public NilReason? LiczbaLokaliOOkreslonejLiczbieIzb_nilReason
        {
            get { return avs; }
            set { avs = value; }
        }

        //1.8. liczbaUjawnionychSamodzielnychLokali
        private int? avt = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje liczbę samodzielnych lokali wyodrębnionych z budynku.
        /// </summary>
        public int? LiczbaUjawnionychSamodzielnychLokali
        {
            get { return avt; }
            set { avt = value; }
        }
        private NilReason? avu = null;
        public NilReason? LiczbaUjawnionychSamodzielnychLokali_nilReason
        {
            get { return avu; }
            set { avu = value; }
        }

        //1.35. materialScianZewn
        private EGB_MaterialScianZewnBudynku? avv = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Definicja: Wskazuje materiał użyty do budowy głównych elementów nośnych tj. ścian zewnętrznych. Dla budynków wielomateriałowych wskazany zostanie materiał dominujący, przeważający w ścianach zewnętrznych.
        /// </summary>
        public EGB_MaterialScianZewnBudynku? MaterialScianZewn
        {
            get { return avv; }
            set { avv = value; }
        }
        private NilReason? avw = null;
        public NilReason? MaterialScianZewn_nilReason
        {
            get { return avw; }
            set { avw = value; }
        }

        //1.9. numerElektronicznejKW
        private List<string> auj = new List<string>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje numer KW prowadzonej w postaci elektronicznej, o numerze księgi wieczystej określonej zgodnie z art. 25 ust. 1 ustawy  o księgach wieczystych i hipotece.
        /// </summary>
        public List<string> NumerElektronicznejKW
        {
            get { return auj; }
            set { if (value == null) { value = new List<string>(); } auj = value; }
        }

        //1.10. numerKW
        private List<string> auk = new List<string>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje numer KW prowadzonej w postaci księgi wieczystej założonej na podstawie wcześniej obowiązujących przepisów, o numerze księgi wieczystej określonym zgodnie z art. 25 ust. 2 ustawy o księgach wieczystych i hipotece.
        /// </summary>
        public List<string> NumerKW
        {
            get { return auk; }
            set { if (value == null) { value = new List<string>(); } auk = value; }
        }

        //1.22. numerRejestruZabytkow
        private string avx;
        /// <summary>
        /// Wprost z EGiB: Numer zabytku z powiatowej, wojewódzkiej lub centralnej ewidencji zabytków.
        /// </summary>
        public string NumerRejestruZabytkow
        {
            get { return avx; }
            set { avx = value; }
        }
        private NilReason? avy = null;
        public NilReason? NumerRejestruZabytkow_nilReason
        {
            get { return avy; }
            set { avy = value; }
        }

        //1.34. powierzchniaUzytkowaBudynkuWgProjektuBudowlanego
        private Area aul = null;
        /// <summary>
        /// Wprost z EGiB: Powierzchnia użytkowa (m2) budków wynikająca z projektu budowlanego.
        /// </summary>
        public Area PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego
        {
            get { return aul; }
            set { aul = value; }
        }

        //1.31. powierzchniaUzytkowaBudynkuZObmiarow
        private Area aum = null;
        /// <summary>
        /// Wprost z EGiB: Powierzchnia użytkowa (m2) budynków wynikająca z zawiadomienia o zakończeniu budowy lub przebudowy budynku.
        /// </summary>
        public Area PowierzchniaUzytkowaBudynkuZObmiarow
        {
            get { return aum; }
            set { aum = value; }
        }

        //1.14. powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali
        private Area aun = null;
        /// <summary>
        /// Wprost z EGiB: Powierzchnia użytkowa (m2) pomieszczeń przynależnych do lokalu budynku
        /// </summary>
        public Area PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali
        {
            get { return aun; }
            set { aun = value; }
        }

        //1.32. powZabudowy
        private Area avz = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje obszar kwadratowy (m2) w terenie,  zajęty przez rzut (projekcja poziomą) budynku lub części budynku usytuowaną nad i pod poziomem terenu w jego obrysie zewnętrznym określonym w pkt 2Sw rozporządzenia Ministra Rozwoju z dnia 26 lipca 2021 r. zmieniającego rozporządzenie w sprawie ewidencji gruntów i budynków z uwzględnieniem metodyki ustalania powierzchni zabudowy.
        /// </summary>
        public Area PowZabudowy
        {
            get { return avz; }
            set { avz = value; }
        }
        private NilReason? awa = null;
        public NilReason? PowZabudowy_nilReason
        {
            get { return awa; }
            set { awa = value; }
        }

        //1.33. przyczynaRozbiorkiBudynku
        private EGB_PrzyczynaRozbiorki? awb = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje przyczynę rozbiórki budynku, z którego wydzielono budynek.
        /// </summary>
        public EGB_PrzyczynaRozbiorki? PrzyczynaRozbiorkiBudynku
        {
            get { return awb; }
            set { awb = value; }
        }
        private NilReason? awc = null;
        public NilReason? PrzyczynaRozbiorkiBudynku_nilReason
        {
            get { return awc; }
            set { awc = value; }
        }


        //1.3. rodzajWgKST
        private EGB_RodzajWgKST? auo = null;
        /// <summary>
        /// Wprost z EGiB: Oznaczenie rodzaju budynku wynikające z klasyfikacji środków trwałych.
        /// </summary>
        public EGB_RodzajWgKST? RodzajWgKST
        {
            get { return auo; }
            set { auo = value; }
        }

        //1.30. rokZakonczeniaBudowy
        private int? awd = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Minimalna długość: 4, maksymalna długość: 4, pattern: [1-9][0-9]{3}
        /// </summary>
        public int? RokZakonczeniaBudowy
        {
            get { return awd; }
            set { awd = value; }
        }
        private NilReason? awe = null;
        public NilReason? RokZakonczeniaBudowy_nilReason
        {
            get { return awe; }
            set { awe = value; }
        }


        //1.13. rokZakonczeniaPrzebudowy
        private int? aup = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Minimalna długość: 4, maksymalna długość: 4, pattern: [1-9][0-9]{3}
        /// </summary>
        public int? RokZakonczeniaPrzebudowy
        {
            get { return aup; }
            set { aup = value; }
        }

        //1.63. stanUzytkowaniaBudynku
        private EGB_StanUzytkowaniaBudynku? awf = null;
        /// <summary>
        /// Wprost z EGiB: Stan techniczny wydzielonej części budynku jako stan faktyczny związany z jego brakiem użyteczności dla celów mieszkalnych lub innych zastosowań w skali wszystkich stwierdzonych wad obniżających wartość użytkową lokalu i stanem technicznym, ustalonym według Prawa budowlanego z dnia 7 lipca 1994 r.
        /// </summary>
        public EGB_StanUzytkowaniaBudynku? StanUzytkowaniaBudynku
        {
            get { return awf; }
            set { awf = value; }
        }
        private NilReason? awg = null;
        public NilReason? StanUzytkowaniaBudynku_nilReason
        {
            get { return awg; }
            set { awg = value; }
        }

        //1.2. statusBudynku
        private EGB_StatusBudynku? auq = null;
        /// <summary>
        /// Wprost z EGiB: Stan fizyczny budynku.
        /// </summary>
        public EGB_StatusBudynku? StatusBudynku
        {
            get { return auq; }
            set { auq = value; }
        }

        //1.36. stopienPewnosciUstaleniaDatyBudowy
        private EGB_ZrodloDatyBudowy? awh = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje stopień pewności ustalenia: roku zakończenia budowy lub wieku zakończenia budowy (1-10) budynku.
        /// </summary>
        public EGB_ZrodloDatyBudowy? StopienPewnosciUstaleniaDatyBudowy
        {
            get { return awh; }
            set { awh = value; }
        }
        private NilReason? awi = null;
        public NilReason? StopienPewnosciUstaleniaDatyBudowy_nilReason
        {
            get { return awi; }
            set { awi = value; }
        }

        //1.39. stopienPewnosciUstaleniaDatyPrzebudowy
        private EGB_ZrodloDatyBudowy? aur = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Definicja: Wskazuje stopień pewności ustalenia: roku zakończenia przebudowy lub wieku zakończenia przebudowy (1-10) budynku
        /// </summary>
        public EGB_ZrodloDatyBudowy? StopienPewnosciUstaleniaDatyPrzebudowy
        {
            get { return aur; }
            set { aur = value; }
        }

        //1.28. wartoscBudynku
        private decimal? awj = null;
        /// <summary>
        /// Wprost z EGiB: Wartość budynku w tys. zł.
        /// </summary>
        public decimal? WartoscBudynku
        {
            get { return awj; }
            set { awj = value; }
        }
        private NilReason? awk = null;
        public NilReason? WartoscBudynku_nilReason
        {
            get { return awk; }
            set { awk = value; }
        }

        //1.37. wiekZakonczeniaBudowy
        private int? aus = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje właściwy dla wydzielonej części lub budynku, wiek zakończenia budowy w zakresie od 1 do 10.
        /// </summary>
        public int? WiekZakonczeniaBudowy
        {
            get { return aus; }
            set { aus = value; }
        }

        //1.38. wiekZakonczeniaPrzebudowy
        private int? aut = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje właściwy dla wydzielonej części lub budynku, wiek zakończenia przebudowy w zakresie od 1 do 10.
        /// </summary>
        public int? WiekZakonczeniaPrzebudowy
        {
            get { return aut; }
            set { aut = value; }
        }

        //1.40. wlasciwoscrzeczowa
        private EGB_ZakresPrzebudowyBudynku? auu = null;
        /// <summary>
        /// Wprost z EGiB: Raportuje zakres prac przebudowlanych wykonanych w budynku. Budynki wybudowane przed 1966 w rejestrze uchodzą za nie przebudowane.
        /// </summary>
        public EGB_ZakresPrzebudowyBudynku? ZakresPrzebudowy
        {
            get { return auu; }
            set { auu = value; }
        }

        //Asocjacje
        //1_14 adresBudynku
        /// <summary>
        /// Wprost z EGiB: Adres lub adresy lokalizujące budynek.
        /// </summary>
        private List<EGB_Adres> awl = new List<EGB_Adres>();
        public List<EGB_Adres> AdresBudynku
        {
            get { return awl; }
            set { if (value == null) { value = new List<EGB_Adres>(); } awl = value; }
        }


        private List<Relation> awm = new List<Relation>();
        public List<Relation> AdresBudynku_relation
        {
            get { return awm; }
            set { awm = value; }
        }

        private List<EGB_DzialkaEwidencyjna> awn = new List<EGB_DzialkaEwidencyjna>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje działkę gruntu, na której jest zlokalizowana jego część zabudowana.
        /// </summary>
        public List<EGB_DzialkaEwidencyjna> DzialkaZabudowanaBudynkiem
        {
            get { return awn; }
            set { if (value == null) { value = new List<EGB_DzialkaEwidencyjna>(); } awn = value; }
        }

        private List<Relation> awo = new List<Relation>();
        public List<Relation> DzialkaZabudowanaBudynkiem_relation
        {
            get { return awo; }
            set { awo = value; }
        }


        //Relacje
        //1.25. JRdlaBudynku
        /// <summary>
        /// Wprost z EGiB: Wskazuje identyfikator budynku, do którego przyporządkowano istniejące prawa do nieruchomości.
        /// </summary>
        private EGB_JednostkaRejestrowaBudynkow awp = null;
        public EGB_JednostkaRejestrowaBudynkow JRdlaBudynku
        {
            get { return awp; }
            set { awp = value; }
        }

        private Relation awq = null;
        /// <summary>
        /// Relacja powiązań JR (ilość relacji 0..1)
        /// </summary>
        public Relation JRdlaBudynku_relation
        {
            get { return awq; }
            set { awq = value; }
        }

        #region Konstruktory

        public EGB_Budynek(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            string idBudynku, EGB_RodzajWgKST? rodzajWgKST, EGB_StatusBudynku? statusBudynku,
            bool? czyWiata, NilReason? czyWiata_nilReason, DateTime? dataOddaniaDoUzytkowaniaBudynku, NilReason? dataOddaniaDoUzytkowaniaBudynku_nilReason,
            DateTime? dataRozbiorkiBudynku, NilReason? dataRozbiorkiBudynku_nilReason, DateTime? dataWyceny, NilReason? dataWyceny_nilReason,
            MultiSurface geometria, NilReason? geometria_nilReason, EGB_FunkcjaBudynku? glownaFunkcjaBudynku, NilReason? glownaFunkcjaBudynku_nilReason,
            List<EGB_InfOCzesciBudynku> informacjaDotyczacaCzesciBudynku, NilReason? informacjaDotyczacaCzesciBudynku_nilReason, EGB_KlasaWgPKOB? klasaWgPKOB, NilReason? klasaWgPKOB_nilReason,
            int? lacznaLiczbaIzbWBudynku, NilReason? lacznaLiczbaIzbWBudynku_nilReason, int? liczbaKondygnacjiNadziemnych, NilReason? liczbaKondygnacjiNadziemnych_nilReason,
            int? liczbaKondygnacjiPodziemnych, NilReason? liczbaKondygnacjiPodziemnych_nilReason, EGB_LiczbaLokali liczbaLokaliOOkreslonejLiczbieIzb, NilReason? liczbaLokaliOOkreslonejLiczbieIzb_nilReason,
            int? liczbaUjawnionychSamodzielnychLokali, NilReason? liczbaUjawnionychSamodzielnychLokali_nilReason, EGB_MaterialScianZewnBudynku? materialScianZewn, NilReason? materialScianZewn_nilReason,
            string numerRejestruZabytkow, NilReason? numerRejestruZabytkow_nilReason, Area powZabudowy, NilReason? powZabudowy_nilReason,
            EGB_PrzyczynaRozbiorki? przyczynaRozbiorkiBudynku, NilReason? przyczynaRozbiorkiBudynku_nilReason, int? rokZakonczeniaBudowy, NilReason? rokZakonczeniaBudowy_nilReason,
            EGB_StanUzytkowaniaBudynku? stanUzytkowaniaBudynku, NilReason? stanUzytkowaniaBudynku_nilReason, EGB_ZrodloDatyBudowy? stopienPewnosciUstaleniaDatyBudowy, NilReason? stopienPewnosciUstaleniaDatyBudowy_nilReason,
            decimal? wartoscBudynku, NilReason? wartoscBudynku_nilReason, List<EGB_DzialkaEwidencyjna> dzialkaZabudowanaBudynkiem,
            List<EGB_Adres> adresBudynku = null, EGB_JednostkaRejestrowaBudynkow jrDlaBudynku = null, Point georeferencja = null, string dodatkoweInformacje = null,
            bool? budynekGotowyNaSzybkiInternet = null, List<EGB_FunkcjaBudynku?> innaFunkcjaBudynku = null,
            Area lacznaPowUzytkLokaliNiewyodrebnionych = null, Area lacznaPowUzytkowaLokaliWyodrebnionych = null, Area powierzchniaUzytkowaBudynkuWgProjektuBudowlanego = null, Area powierzchniaUzytkowaBudynkuZObmiarow = null,
            Area powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = null, List<string> numerElektronicznejKW = null, List<string> numerKW = null,
            int? rokZakonczeniaPrzebudowy = null, EGB_ZrodloDatyBudowy? stopienPewnosciUstaleniaDatyPrzebudowy = null, int? wiekZakonczeniaBudowy = null,
            int? wiekZakonczeniaPrzebudowy = null, EGB_ZakresPrzebudowyBudynku? zakresPrzebudowy = null, DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null, Change podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, Change podstawaPrawnaUsunieciaObiektu = null,
            List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt,
                  koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            auc = budynekGotowyNaSzybkiInternet;
            aud = dodatkoweInformacje;
            aue = georeferencja;

            // Assigned through the property rather than the field, so that NrBudynku is derived at
            // construction too.
            IdBudynku = idBudynku;
            if (innaFunkcjaBudynku != null)
            {
                aug = innaFunkcjaBudynku;
            }
            else
            {
                aug = new List<EGB_FunkcjaBudynku?>();
            }
            auh = lacznaPowUzytkLokaliNiewyodrebnionych;
            aui = lacznaPowUzytkowaLokaliWyodrebnionych;
            if (numerElektronicznejKW != null)
            {
                auj = numerElektronicznejKW;
            }
            else
            {
                auj = new List<string>();
            }
            if (numerKW != null)
            {
                auk = numerKW;
            }
            else
            {
                auk = new List<string>();
            }
            aul = powierzchniaUzytkowaBudynkuWgProjektuBudowlanego;
            aum = powierzchniaUzytkowaBudynkuZObmiarow;
            aun = powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali;
            auo = rodzajWgKST;
            aup = rokZakonczeniaPrzebudowy;
            auq = statusBudynku;
            aur = stopienPewnosciUstaleniaDatyPrzebudowy;
            aus = wiekZakonczeniaBudowy;
            aut = wiekZakonczeniaPrzebudowy;
            auu = zakresPrzebudowy;
            auw = czyWiata_nilReason;
            auv = czyWiata;
            auy = dataOddaniaDoUzytkowaniaBudynku_nilReason;
            aux = dataOddaniaDoUzytkowaniaBudynku;
            ava = dataRozbiorkiBudynku_nilReason;
            auz = dataRozbiorkiBudynku;
            avc = dataWyceny_nilReason;
            avb = dataWyceny;
            ave = geometria_nilReason;
            avd = geometria;
            avg = glownaFunkcjaBudynku_nilReason;
            avf = glownaFunkcjaBudynku;
            avi = informacjaDotyczacaCzesciBudynku_nilReason;
            // Unlike the other lists, this one is stored exactly as passed and is not replaced by
            // an empty list. The checks and ToXml test it for null.
            avh = informacjaDotyczacaCzesciBudynku;
            avk = klasaWgPKOB_nilReason;
            avj = klasaWgPKOB;
            avm = lacznaLiczbaIzbWBudynku_nilReason;
            avl = lacznaLiczbaIzbWBudynku;
            avo = liczbaKondygnacjiNadziemnych_nilReason;
            avn = liczbaKondygnacjiNadziemnych;
            avq = liczbaKondygnacjiPodziemnych_nilReason;
            avp = liczbaKondygnacjiPodziemnych;
            avs = liczbaLokaliOOkreslonejLiczbieIzb_nilReason;
            avr = liczbaLokaliOOkreslonejLiczbieIzb;
            avu = liczbaUjawnionychSamodzielnychLokali_nilReason;
            avt = liczbaUjawnionychSamodzielnychLokali;
            avw = materialScianZewn_nilReason;
            avv = materialScianZewn;
            avy = numerRejestruZabytkow_nilReason;
            avx = numerRejestruZabytkow;
            awa = powZabudowy_nilReason;
            avz = powZabudowy;
            awc = przyczynaRozbiorkiBudynku_nilReason;
            awb = przyczynaRozbiorkiBudynku;
            awe = rokZakonczeniaBudowy_nilReason;
            awd = rokZakonczeniaBudowy;
            awg = stanUzytkowaniaBudynku_nilReason;
            awf = stanUzytkowaniaBudynku;
            awi = stopienPewnosciUstaleniaDatyBudowy_nilReason;
            awh = stopienPewnosciUstaleniaDatyBudowy;
            awk = wartoscBudynku_nilReason;
            awj = wartoscBudynku;
            if (dzialkaZabudowanaBudynkiem != null)
            {
                awn = dzialkaZabudowanaBudynkiem;
            }
            else
            {
                awn = new List<EGB_DzialkaEwidencyjna>();
            }
            if (adresBudynku != null)
            {
                awl = adresBudynku;
            }
            else
            {
                awl = new List<EGB_Adres>();
            }
        }

        /// <summary>
        /// Reads one EGB_Budynek element. Child elements are matched by name, and every problem is
        /// added to bledy instead of being thrown. Several fields that have no nil reason of their
        /// own share the local nilReason, so its value after a read is not tied to any one
        /// attribute.
        /// </summary>
        public EGB_Budynek(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // These names belong to attributes that the base constructor reads. They are
                // skipped so they do not fall through to the unknown-element error 49073.
                if (element.Name == StringTable.Hj() || element.Name == StringTable.iT() || element.Name == StringTable.JY()
                    || element.Name == StringTable.Jy() || element.Name == StringTable.JZ() || element.Name == StringTable.Jz()
                    || element.Name == StringTable.KR() || element.Name == StringTable.Kr() || element.Name == StringTable.KS())
                {
                    continue;
                }

                switch (element.Name)
                {
                    case "wlasciwoscrzeczowa":
                        auu = (EGB_ZakresPrzebudowyBudynku?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "budynekGotowyNaSzybkiInternet":
                        auc = element.GetBoolFromXml(ref nilReason, ref bledy);
                        break;
                    case "dodatkoweInformacje":
                        aud = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "georeferencja":
                        foreach (XmlElement _element in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (_element.Name)
                            {
                                case "KST_Punkt":
                                    aue = new Point(_element, ref nilReason, ref bledy);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49000), this, "EGB_Budynek", _element.Name));
                                    break;
                            }
                        }
                        break;
                    case "idBudynku":
                        IdBudynku = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "glownaFunkcjaBudynku":
                        avf = element.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref avg, ref bledy, 49004, this, "glownaFunkcjaBudynku");
                        break;
                    case "innaFunkcjaBudynku":
                        // An empty innaFunkcjaBudynku element is ignored rather than reported.
                        // Each non-empty element adds one entry, so repeated elements build the
                        // list.
                        if (!String.IsNullOrEmpty(element.GetStringFromXml(ref nilReason, ref bledy)))
                        {
                            aug.Add(element.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref nilReason, ref bledy, 49002, this, "innaFunkcjaBudynku"));
                        }
                        break;
                    case "lacznaPowUzytkLokaliNiewyodrebnionych":
                        auh = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "lacznaPowUzytkowaLokaliWyodrebnionych":
                        aui = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "numerElektronicznejKW":
                        // Each repeated numerElektronicznejKW or numerKW element appends one
                        // entry. Order follows the document.
                        auj.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "numerKW":
                        auk.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "powierzchniaUzytkowaBudynkuWgProjektuBudowlanego":
                        aul = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "powierzchniaUzytkowaBudynkuZObmiarow":
                        aum = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali":
                        aun = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "rodzajWgKST":
                        auo = (EGB_RodzajWgKST?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "rokZakonczeniaPrzebudowy":
                        aup = element.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "statusBudynku":
                        auq = (EGB_StatusBudynku?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "stopienPewnosciUstaleniaDatyPrzebudowy":
                        aur = (EGB_ZrodloDatyBudowy?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "wiekZakonczeniaBudowy":
                        aus = element.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "wiekZakonczeniaPrzebudowy":
                        aut = element.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "czyWiata":
                        auv = element.GetBoolFromXml(ref auw, ref bledy);
                        break;
                    case "dataOddaniaDoUzytkowaniaBudynku":
                        aux = element.GetDateTimeFromXml(ref auy, ref bledy);
                        break;
                    case "dataRozbiorkiBudynku":
                        auz = element.GetDateTimeFromXml(ref ava, ref bledy);
                        break;
                    case "dataWyceny":
                        avb = element.GetDateTimeFromXml(ref avc, ref bledy);
                        break;
                    case "geometria":
                        // The nil reason is read into a separate list, so any error from reading
                        // the attribute is not added to bledy. When a nil reason is present, the
                        // child geometry is not read at all.
                        List<Blad> badl = new List<Blad>();
                        ave = element.GetNilReasonAttributeFromXml(ref badl);
                        if (ave != null)
                        {
                            break;
                        }
                        foreach (XmlElement _element in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (_element.Name)
                            {
                                case "KST_PowierzchniaMultiPowierzchnia":
                                    avd = new MultiSurface(_element, ref nilReason, ref bledy);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49001), this, "EGB_Budynek", _element.Name));
                                    break;
                            }
                        }
                        break;
                    case "informacjaDotyczacaCzesciBudynku":
                        foreach (XmlElement _element in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (_element.Name)
                            {
                                case "EGB_InfOCzesciBudynku":
                                    // Every EGB_InfOCzesciBudynku child is appended. Each one
                                    // receives avi by reference, so a nil reason met while reading
                                    // any part is shared by the whole list.
                                    avh.Add(new EGB_InfOCzesciBudynku(_element, ref avi, ref bledy));
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49004), this, "EGB_Budynek", _element.Name));
                                    break;
                            }
                        }

                        // When no part has been read, the nil reason is taken from the element
                        // itself.
                        if (avh == null || avh.Count == 0)
                        {
                            avi = element.GetNilReasonAttributeFromXml(ref bledy);
                        }

                        break;
                    case "liczbaLokaliOOkreslonejLiczbieIzb":
                        foreach (XmlElement _element in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (_element.Name)
                            {
                                case "EGB_LiczbaLokali":
                                    // When there are several EGB_LiczbaLokali children, the last
                                    // one read is the one kept.
                                    avr = new EGB_LiczbaLokali(_element, ref avs, ref bledy);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49005), this, "EGB_Budynek", _element.Name));
                                    break;
                            }
                        }

                        if (avr == null)
                        {
                            avs = element.GetNilReasonAttributeFromXml(ref bledy);
                        }

                        break;
                    case "klasaWgPKOB":
                        avj = (EGB_KlasaWgPKOB?)element.GetEnumFromXml(ref avk, ref bledy);
                        break;
                    case "lacznaLiczbaIzbWBudynku":
                        avl = element.GetIntFromXml(ref avm, ref bledy);
                        break;
                    case "liczbaKondygnacjiNadziemnych":
                        avn = element.GetIntFromXml(ref avo, ref bledy);
                        break;
                    case "liczbaKondygnacjiPodziemnych":
                        avp = element.GetIntFromXml(ref avq, ref bledy);
                        break;
                    case "liczbaUjawnionychSamodzielnychLokali":
                        avt = element.GetIntFromXml(ref avu, ref bledy);
                        break;
                    case "materialScianZewn":
                        avv = (EGB_MaterialScianZewnBudynku?)element.GetEnumFromXml(ref avw, ref bledy);
                        break;
                    case "numerRejestruZabytkow":
                        avx = element.GetStringFromXml(ref avy, ref bledy);
                        break;
                    case "powZabudowy":
                        avz = new Area(element, ref awa, ref bledy);
                        break;
                    case "przyczynaRozbiorkiBudynku":
                        awb = (EGB_PrzyczynaRozbiorki?)element.GetEnumFromXml(ref awc, ref bledy);
                        break;
                    case "rokZakonczeniaBudowy":
                        awd = element.GetIntFromXml(ref awe, ref bledy);
                        break;
                    case "stanUzytkowaniaBudynku":
                        awf = (EGB_StanUzytkowaniaBudynku?)element.GetEnumFromXml(ref awg, ref bledy);
                        break;
                    case "stopienPewnosciUstaleniaDatyBudowy":
                        awh = (EGB_ZrodloDatyBudowy?)element.GetEnumFromXml(ref awi, ref bledy);
                        break;
                    case "wartoscBudynku":
                        // The value is parsed as a double and then converted to decimal. The exact
                        // decimal text is therefore limited to what a double can hold.
                        awj = (decimal?)element.GetDoubleFromXml(ref awk, ref bledy);
                        break;
                    //Asocjacje
                    case "adresBudynku":
                        // Associations read from XML are kept only as href relations.
                        // AdresBudynku, DzialkaZabudowanaBudynkiem and JRdlaBudynku stay empty or
                        // null, and Check70 and ToXml choose between the two forms accordingly.
                        awm.Add(new Relation(element, ref bledy));
                        break;
                    case "dzialkaZabudowanaBudynkiem":
                        awo.Add(new Relation(element, ref bledy));
                        break;
                    //Relacje
                    case "JRdlaBudynku":
                        awq = new Relation(element, ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49073), this, "EGB_Budynek", element.Name));
                        break;
                }
            }
        }

        #endregion Konstruktory

        #region ExceRuleReader

        /// <summary>
        /// Runs every rule and returns the breaches in the order they are found. Rules do not stop
        /// one another, so one bad value can produce several entries. Pass xml as true for an
        /// object read from GML, where associations exist only as relations.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // Nested objects are checked first, so their errors come before this building's own
            // errors.
            Check69(xml, bledy);
            Check70(xml, bledy);
            Check64(bledy);
            Check63(bledy);
            Check62(bledy);
            Check68(bledy);
            Check67(bledy);
            Check60(bledy);
            Check59(bledy);
            Check58(bledy);
            Check57(bledy);
            Check56(bledy);
            Check55(bledy);
            Check54(bledy);
            Check53(bledy);
            Check52(bledy);
            Check51(bledy);
            Check50(bledy);
            Check49(bledy);
            Check48(bledy);
            Check47(bledy);
            Check46(bledy);
            Check43(bledy);
            Check42(bledy);
            Check40(bledy);
            Check39(bledy);
            Check38(bledy);
            Check37(bledy);
            Check36(bledy);
            Check35(bledy);
            Check34(bledy);
            Check33(bledy);
            Check32(bledy);
            Check17(bledy);
            Check19(bledy);
            Check20(bledy);
            Check22(bledy);
            Check23(bledy);
            CheckPowInBluesM2(xml, bledy);
            Check15(bledy);
            Check14(bledy);
            Check13(bledy);
            Check12(bledy);
            Check10(bledy);
            Check11(bledy);
            Check9(bledy);
            Check1(bledy);
            Check8(bledy);
            Check7(bledy);
            Check6(bledy);
            Check3(bledy);
            Check2(bledy);
            Check5(bledy);
            Check4(bledy);
            return bledy;
        }

        /// <summary>
        /// Checks the area of rooms belonging to units: two decimal places, and square metres as
        /// the unit (error 49074). A null value or null unit is not reported here.
        /// </summary>
        void CheckPowInBluesM2(bool xml, List<Blad> kolekcjaBledow)
        {
            if (aun != null)
            {
                if (aun.Value != null)
                {
                    if (aun.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49033), this, "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", aun.Value.ToString()));
                    }
                }
            }
            if (aun != null)
            {
                if (aun.Uom != null)
                {
                    if (aun.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49074), this, "AtrybutAreaM2", aun.Uom.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Checks revealed units against the area of separate units. A positive count requires the
        /// area (49055). A count of 0 or none forbids the area (49056). A negative count matches
        /// neither branch and is left to Check33.
        /// </summary>
        void Check1(List<Blad> kolekcjaBledow)
        {
            if (avt != null)
            {
                if (avt > 0 && aui == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49055), this, "liczbaUjawnionychSamodzielnychLokali", "null"));
                }
            }

            if (avt == 0 || avt == null)
            {
                if (aui != null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49056), this, "lacznaPowUzytkowaLokaliWyodrebnionych", aui.ToString()));

                }
            }
        }

        /// <summary>
        /// The century of reconstruction and the year of reconstruction are mutually exclusive.
        /// Setting both gives 49061.
        /// </summary>
        void Check2(List<Blad> kolekcjaBledow)
        {
            if (aut != null && aup != null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49061), this, "wiekZakonczeniaPrzebudowy", aut.ToString()));
            }
        }

        /// <summary>
        /// When neither the century nor the year of completion is given, the error depends on the
        /// status. "Under construction" or "planned" gives 49079, and any other known status gives
        /// 49080. With no status neither is raised, and Check62 reports the missing status instead.
        /// </summary>
        void Check3(List<Blad> kolekcjaBledow)
        {
            if (aus == null && awd == null && (auq == EGB_StatusBudynku.wBudowie || auq == EGB_StatusBudynku.projektowany))
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49079), this, "wiekZakonczeniaBudowy", "null"));
            }


            if (aus == null && awd == null && auq != null && auq != EGB_StatusBudynku.wBudowie && auq != EGB_StatusBudynku.projektowany)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49080), this, "wiekZakonczeniaBudowy", "null"));
            }
        }
        void Check4(List<Blad> kolekcjaBledow)
        {
            foreach (string elem in auj)
            {
                // The pattern is not anchored, so it only needs to occur somewhere in the text: a
                // run of non-space characters, "/", digits, "/", and one digit. For example,
                // "AB1C/00012345/6" matches, and so does the same text with extra characters
                // around it.
                if (!Regex.IsMatch(elem, @"([^\s]+\/\d+\/\d)"))
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49064), this, "numerElektronicznejKW", elem));

                }
            }
        }
        /// <summary>
        /// Exactly one of geometria and georeferencja must be present. Both give 49062, and neither
        /// gives 49063.
        /// </summary>
        void Check5(List<Blad> kolekcjaBledow)
        {
            if (avd != null && aue != null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49062), this, new List<string>() { "geometria", "georeferencja" }, new List<string>() { "geometria: " + avd.ToString(), "georeferencja: " + aue.ToString() }));
            }
            else if (avd == null && aue == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49063), this, new List<string>() { "geometria", "georeferencja" }, new List<string>() { }));
            }
        }

        void Check6(List<Blad> kolekcjaBledow)
        {
            if (aux != null)
            {
                // The comparison is strict, so a handover date of exactly 1966-01-01 does not
                // require the room count. Without a handover date the rule is skipped.
                if (aux > DateTime.Parse("1966-01-01") && avl == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49059), this, "lacznaLiczbaIzbWBudynku", "null"));
                }
            }
        }

        void Check7(List<Blad> kolekcjaBledow)
        {
            if (aux != null)
            {
                // The same 1966 threshold, here requiring the usage state.
                if (aux > DateTime.Parse("1966-01-01") && awf == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49058), this, "stanUzytkowaniaBudynku", "null"));
                }
            }
        }

        void Check8(List<Blad> kolekcjaBledow)
        {

            // At least one of the two usable-area sources, from measurement or from the design,
            // must be given.
            if (aum == null && aul == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49057), this, "-", "null"));
            }

        }
        /// <summary>
        /// The area of separate units must be in square metres with two decimal places. A missing
        /// unit or value skips the matching half.
        /// </summary>
        void Check9(List<Blad> kolekcjaBledow)
        {
            if (aui != null)
            {
                if (aui.Uom != null)
                {
                    if (aui.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49053), this, "lacznaPowUzytkowaLokaliWyodrebnionych", aui.Uom.ToString()));
                    }
                }
            }

            if (aui != null)
            {
                if (aui.Value != null)
                {
                    if (aui.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49054), this, "lacznaPowUzytkowaLokaliWyodrebnionych", aui.ToString()));
                    }
                }
            }

        }

        /// <summary>
        /// The same unit and precision rules for the area of units that are not separate.
        /// </summary>
        void Check10(List<Blad> kolekcjaBledow)
        {
            if (auh != null)
            {
                if (auh.Uom != null)
                {
                    if (auh.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49048), this, "lacznaPowUzytkLokaliNiewyodrebnionych", auh.Uom.ToString()));
                    }
                }
            }

            if (auh != null)
            {
                if (auh.Value != null)
                {
                    if (auh.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49049), this, "lacznaPowUzytkLokaliNiewyodrebnionych", auh.ToString()));
                    }
                }
            }
        }

        void Check11(List<Blad> kolekcjaBledow)
        {
            if (aui != null && auh != null && aum != null)
            {
                if (aui.Value != null && auh.Value != null && aum.Value != null)
                {
                    // The non-separate area must equal the measured usable area minus the
                    // separate-unit area, rounded to 2 places. For example, 120.50 − 80.25 =
                    // 40.25. The rule runs only when all three values are present.
                    if (auh.Value != Math.Round(((double)aum.Value - (double)aui.Value), 2))
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49050), this, new List<string>() { "lacznaPowUzytkLokaliNiewyodrebnionych", "powierzchniaUzytkowaBudynkuZObmiarow" }, new List<string>() { "lacznaPowUzytkLokaliNiewyodrebnionych: " + auh.ToString(), "powierzchniaUzytkowaBudynkuZObmiarow: " + aum.ToString() }));

                    }
                }
            }
            // The same count rule as Check1, applied to the area of units that are not separate
            // (49051 and 49052).
            if (avt != null)
            {
                if (avt > 0 && auh == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49051), this, "lacznaPowUzytkLokaliNiewyodrebnionych", "null"));
                }
            }

            if (avt == 0 || avt == null)
            {
                if (auh != null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49052), this, "lacznaPowUzytkLokaliNiewyodrebnionych", auh.ToString()));
                }
            }
        }

        /// <summary>
        /// Measured usable area: square metres, two decimal places.
        /// </summary>
        void Check12(List<Blad> kolekcjaBledow)
        {
            if (aum != null)
            {
                if (aum.Uom != null)
                {
                    if (aum.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49046), this, "powierzchniaUzytkowaBudynkuZObmiarow", aum.Uom.ToString()));
                    }
                }
            }

            if (aum != null)
            {
                if (aum.Value != null)
                {
                    if (aum.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49047), this, "powierzchniaUzytkowaBudynkuZObmiarow", aum.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Usable area from the design: square metres, two decimal places.
        /// </summary>
        void Check13(List<Blad> kolekcjaBledow)
        {
            if (aul != null)
            {
                if (aul.Uom != null)
                {
                    if (aul.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49044), this, "powierzchniaUzytkowaBudynkuWgProjektuBudowlanego", aul.Uom.ToString()));
                    }
                }
            }

            if (aul != null)
            {
                if (aul.Value != null)
                {
                    if (aul.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49045), this, "powierzchniaUzytkowaBudynkuWgProjektuBudowlanego", aul.ToString()));
                    }
                }
            }
        }
        /// <summary>
        /// Built-up area differs from the other areas: it must be a whole number, not two decimal
        /// places.
        /// </summary>
        void Check14(List<Blad> kolekcjaBledow)
        {
            if (avz != null)
            {
                if (avz.Uom != null)
                {
                    if (avz.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49042), this, "powZabudowy", avz.Uom.ToString()));
                    }
                }
            }

            if (avz != null)
            {
                if (avz.Value != null)
                {
                    if (avz.Precyzja != Precyzja.calkowita)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49043), this, "powZabudowy", avz.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Because avb is already non-null inside this block, the rule reduces to this: a valuation
        /// date requires a building value.
        /// </summary>
        void Check15(List<Blad> kolekcjaBledow)
        {
            if (avb != null)
            {
                if (awj == null || (awj != null && avb == null))
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49041), this, new List<string>() { "dataWyceny", "wartoscBudynku" }, new List<string>() { "dataWyceny: " + avb.ToString(), "wartoscBudynku: " + awj.ToString() }));
                }
            }
        }

        void Check17(List<Blad> kolekcjaBledow)
        {
            if (awd != null)
            {
                // The number must be positive and have four digits, so 1000–9999 pass.
                if (awd <= 0 || awd.ToString().Length != 4)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49036), this, "rokZakonczeniaBudowy", awd.ToString()));
                }
            }
        }

        void Check19(List<Blad> kolekcjaBledow)
        {
            if (aup != null)
            {
                if (aup <= 0 || aup.ToString().Length != 4)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49037), this, "rokZakonczeniaPrzebudowy", aup.ToString()));
                }
            }
        }

        void Check20(List<Blad> kolekcjaBledow)
        {
            if (aus != null)
            {
                // The century must lie in the range 1–10.
                if (aus < 1 || aus > 10)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49038), this, "wiekZakonczeniaBudowy", aus.ToString()));
                }
            }
        }

        void Check22(List<Blad> kolekcjaBledow)
        {
            if (aut != null)
            {
                // The same 1–10 range rule for the century of reconstruction.
                if (aut < 1 || aut > 10)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49039), this, "wiekZakonczeniaPrzebudowy", aut.ToString()));
                }
            }
        }

        void Check23(List<Blad> kolekcjaBledow)
        {
            if (awj != null)
            {
                // A given value must be strictly positive, so 0 is reported.
                if (awj <= 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49040), this, "wartoscBudynku", awj.ToString()));
                }
            }
        }

        /// <summary>
        /// The same count rule as Check1, applied to the area of rooms belonging to units (49034
        /// and 49035).
        /// </summary>
        void Check32(List<Blad> kolekcjaBledow)
        {
            if (avt != null)
            {
                if (avt > 0 && aun == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49034), this, "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", "null"));
                }
            }

            if (avt == 0 || avt == null)
            {
                if (aun != null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49035), this, "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", aun.ToString()));
                }
            }
        }


        void Check33(List<Blad> kolekcjaBledow)
        {
            if (avt != null)
            {
                if (avt < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49077), this, "liczbaUjawnionychSamodzielnychLokali", avt.ToString()));
                }
            }
        }

        void Check34(List<Blad> kolekcjaBledow)
        {
            if (avp != null)
            {
                // Underground and above-ground storeys share error 49076 and are told apart by the
                // attribute name.
                if (avp < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49076), this, "liczbaKondygnacjiPodziemnych", avp.ToString()));
                }
            }
        }

        void Check35(List<Blad> kolekcjaBledow)
        {
            if (avn != null)
            {
                if (avn < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49076), this, "liczbaKondygnacjiNadziemnych", avn.ToString()));
                }
            }
        }

        void Check36(List<Blad> kolekcjaBledow)
        {
            if (avl != null)
            {
                if (avl < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49075), this, "lacznaLiczbaIzbWBudynku", avl.ToString()));
                }
            }
        }

        void Check37(List<Blad> kolekcjaBledow)
        {
            // This rule reports only an empty string. A null value is handled by the presence rule
            // in Check51.
            if (avx != null)
            {
                if (avx == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49032), this, "numerRejestruZabytkow", "0"));
                }
            }
        }

        void Check38(List<Blad> kolekcjaBledow)
        {
            // An empty entry in the list is reported once for each occurrence.
            foreach (string elem in auk)
            {
                if (elem == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49031), this, "numerKW", "0"));
                }
            }
        }
        void Check39(List<Blad> kolekcjaBledow)
        {
            foreach (string elem in auj)
            {
                if (elem == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49030), this, "numerElektronicznejKW", "0"));
                }
            }
        }

        void Check40(List<Blad> kolekcjaBledow)
        {
            if (aud != null)
            {
                if (aud == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49029), this, "dodatkoweInformacje", "0"));
                }
            }
        }

        void Check42(List<Blad> kolekcjaBledow)
        {
            if (auf != null)
            {
                if (auf == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49028), this, "idBudynku", "0"));
                }
            }
        }

        /// <summary>
        /// Check43 to Check60 share one rule: the attribute needs either a value or a nil reason,
        /// and it is reported only when both are missing.
        /// </summary>
        void Check43(List<Blad> kolekcjaBledow)
        {
            if (awj == null && awk == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49027), this, "wartoscBudynku", "null"));
            }
        }

        void Check46(List<Blad> kolekcjaBledow)
        {
            if (awh == null && awi == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49026), this, "stopienPewnosciUstaleniaDatyBudowy", "null"));
            }
        }

        void Check47(List<Blad> kolekcjaBledow)
        {
            if (awf == null && awg == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49025), this, "stanUzytkowaniaBudynku", "null"));
            }
        }

        void Check48(List<Blad> kolekcjaBledow)
        {
            if (awd == null && awe == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49024), this, "rokZakonczeniaBudowy", "null"));
            }
        }

        void Check49(List<Blad> kolekcjaBledow)
        {
            if (awb == null && awc == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49023), this, "przyczynaRozbiorkiBudynku", "null"));
            }
        }

        void Check50(List<Blad> kolekcjaBledow)
        {
            if (avz == null && awa == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49022), this, "powZabudowy", "null"));
            }
        }

        void Check51(List<Blad> kolekcjaBledow)
        {
            if (avx == null && avy == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49021), this, "numerRejestruZabytkow", "null"));
            }
        }

        void Check52(List<Blad> kolekcjaBledow)
        {
            if (avv == null && avw == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49020), this, "materialScianZewn", "null"));
            }
        }

        void Check53(List<Blad> kolekcjaBledow)
        {
            if (avt == null && avu == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49019), this, "liczbaUjawnionychSamodzielnychLokali", "null"));
            }
        }

        void Check54(List<Blad> kolekcjaBledow)
        {
            if (avp == null && avq == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49018), this, "liczbaKondygnacjiPodziemnych", "null"));
            }
        }

        void Check55(List<Blad> kolekcjaBledow)
        {
            if (avn == null && avo == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49017), this, "liczbaKondygnacjiNadziemnych", "null"));
            }
        }

        void Check56(List<Blad> kolekcjaBledow)
        {
            if (avj == null && avk == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49016), this, "klasaWgPKOB", "null"));
            }
        }

        void Check57(List<Blad> kolekcjaBledow)
        {
            if (avf == null && avg == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49015), this, "glownaFunkcjaBudynku", "null"));
            }
        }

        void Check58(List<Blad> kolekcjaBledow)
        {
            if (avd == null && ave == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49014), this, "geometria", "null"));
            }
        }

        void Check59(List<Blad> kolekcjaBledow)
        {
            if (avb == null && avc == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49013), this, "dataWyceny", "null"));
            }
        }

        void Check60(List<Blad> kolekcjaBledow)
        {
            if (auz == null && ava == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49012), this, "dataRozbiorkiBudynku", "null"));
            }
        }

        /// <summary>
        /// Check62 to Check64 have no nil alternative, so these attributes are always required.
        /// </summary>
        void Check62(List<Blad> kolekcjaBledow)
        {
            if (auq == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49008), this, "statusBudynku", "brak_danych"));
            }
        }

        void Check63(List<Blad> kolekcjaBledow)
        {
            if (auo == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49007), this, "rodzajWgKST", "brak_danych"));
            }
        }

        void Check64(List<Blad> kolekcjaBledow)
        {
            if (auf == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49006), this, "idBudynku", "brak_danych"));
            }
        }

        void Check67(List<Blad> kolekcjaBledow)
        {
            // Goes through the public properties, which read the same fields as the other rules.
            if (DataOddaniaDoUzytkowaniaBudynku == null)
            {
                if (DataOddaniaDoUzytkowaniaBudynku_nilReason == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49011), this, "dataOddaniaDoUzytkowaniaBudynku", "null"));
                }
            }
        }

        void Check68(List<Blad> kolekcjaBledow)
        {
            if (auv == null && auw == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49010), this, "czyWiata", "null"));
            }
        }

        /// <summary>
        /// Collects the errors of nested value objects and of the JR relation. Null members are
        /// skipped.
        /// </summary>
        void Check69(bool xml, List<Blad> kolekcjaBledow)
        {
            if (avd != null)
            {
                kolekcjaBledow.AddRange(avd.CheckConstraints(xml));
            }
            if (aue != null)
            {
                kolekcjaBledow.AddRange(aue.CheckConstraints(xml));
            }
            if (auh != null)
            {
                kolekcjaBledow.AddRange(auh.CheckConstraints(xml));
            }
            if (aui != null)
            {
                kolekcjaBledow.AddRange(aui.CheckConstraints(xml));
            }
            if (aul != null)
            {
                kolekcjaBledow.AddRange(aul.CheckConstraints(xml));
            }
            if (aum != null)
            {
                kolekcjaBledow.AddRange(aum.CheckConstraints(xml));
            }
            if (aun != null)
            {
                kolekcjaBledow.AddRange(aun.CheckConstraints(xml));
            }
            if (avr != null)
            {
                kolekcjaBledow.AddRange(avr.CheckConstraints(xml));
            }
            if (avz != null)
            {
                kolekcjaBledow.AddRange(avz.CheckConstraints(xml));
            }
            if (awq != null)
            {
                kolekcjaBledow.AddRange(awq.CheckConstraints(xml));
            }
            if (avh != null)
            {
                foreach (EGB_InfOCzesciBudynku budynek in avh)
                {
                    kolekcjaBledow.AddRange(budynek.CheckConstraints(xml));
                }
            }
        }

        void Check70(bool xml, List<Blad> kolekcjaBledow)
        {
            if (awm != null)
            {
                foreach (Relation adres in awm)
                {
                    kolekcjaBledow.AddRange(adres.CheckConstraints(xml));
                }
            }

            if (awo != null)
            {
                foreach (Relation dzialka in awo)
                {
                    kolekcjaBledow.AddRange(dzialka.CheckConstraints(xml));
                }
            }
            // An object read from GML has only relations, and one built in code has only objects.
            // The plot requirement (49009) is therefore checked against whichever form applies.
            if (xml)
            {
                if (awo.Count == 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49009), this, "dzialkaZabudowanaBudynkiem_relation", "null"));
                }
            }
            else
            {
                if (awn.Count == 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49009), this, "dzialkaZabudowanaBudynkiem", "null"));
                }
            }
        }

        #endregion ExceRuleReader

        #region IEgib
        /// <summary>
        /// Writes the building. The base class builds the surrounding element, and this method
        /// fills in the inner EGB_Budynek element, whose attributes are appended in schema order,
        /// so moving an append changes the output order. In migrate mode the stored hrefs are
        /// written back unchanged. Otherwise the references point to the linked objects' ids, with
        /// a leading "#".
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement basicElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement budynekElement = (XmlElement)basicElement.GetElementsByTagName("EGB_Budynek")[0];
            // RenameNode returns a new node, which is kept here. Later appends must go to this
            // returned element.
            budynekElement = (XmlElement)budynekElement.RenameNode(null, "EGB_Budynek");

            budynekElement.AppendXmlElement("idBudynku", auf);
            budynekElement.AppendXmlElement("statusBudynku", auq);

            if (auk != null)
            {
                foreach (string elem in auk)
                {
                    budynekElement.AppendXmlElement("numerKW", elem);
                }
            }

            if (auj != null)
            {
                foreach (string elem in auj)
                {
                    budynekElement.AppendXmlElement("numerElektronicznejKW", elem);
                }
            }

            budynekElement.AppendXmlElement("rodzajWgKST", auo);

            if (auh != null)
            {
                budynekElement.AppendXmlElement("lacznaPowUzytkLokaliNiewyodrebnionych", auh, "uom", auh.Uom.ToString());
            }

            if (aui != null)
            {
                budynekElement.AppendXmlElement("lacznaPowUzytkowaLokaliWyodrebnionych", aui, "uom", aui.Uom.ToString());
            }

            if (aum != null)
            {
                budynekElement.AppendXmlElement("powierzchniaUzytkowaBudynkuZObmiarow", aum, "uom", aum.Uom.ToString());
            }

            if (aul != null)
            {
                budynekElement.AppendXmlElement("powierzchniaUzytkowaBudynkuWgProjektuBudowlanego", aul, "uom", aul.Uom.ToString());
            }

            if (aun != null)
            {
                budynekElement.AppendXmlElement("powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", aun, "uom", aun.Uom.ToString());
            }

            if (aud != null)
            {
                budynekElement.AppendXmlElement("dodatkoweInformacje", aud);
            }

            if (aup != null)
            {
                budynekElement.AppendXmlElement("rokZakonczeniaPrzebudowy", aup);
            }
            if (aus != null)
            {
                budynekElement.AppendXmlElement("wiekZakonczeniaBudowy", aus);
            }
            if (aut != null)
            {
                budynekElement.AppendXmlElement("wiekZakonczeniaPrzebudowy", aut);
            }
            if (auu != null)
            {
                budynekElement.AppendXmlElement("wlasciwoscrzeczowa", auu);
            }
            if (aur != null)
            {
                budynekElement.AppendXmlElement("stopienPewnosciUstaleniaDatyPrzebudowy", aur);
            }
            if (aue != null)
            {
                budynekElement.AppendXmlElement("georeferencja", aue);
            }

            if (aug != null)
            {
                foreach (EGB_FunkcjaBudynku funkcjaBudynku in aug.Where(f => f != null))
                {
                    budynekElement.AppendXmlElement("innaFunkcjaBudynku", funkcjaBudynku.GetValue());
                }
            }

            if (auc != null)
            {
                budynekElement.AppendXmlElement("budynekGotowyNaSzybkiInternet", auc);
            }
            // From here on the attributes are always written, either as the value or as an element
            // carrying the nil reason. The earlier ones are written only when they have a value.
            budynekElement.AppendXmlElement("geometria", avd, nilReason: ave);
            budynekElement.AppendXmlElement("klasaWgPKOB", avj, nilReason: avk);
            budynekElement.AppendXmlElement("glownaFunkcjaBudynku", avf.GetValue(), nilReason: avg);
            budynekElement.AppendXmlElement("dataWyceny", avb.Krotka(), nilReason: avc);
            budynekElement.AppendXmlElement("liczbaKondygnacjiNadziemnych", avn, nilReason: avo);
            budynekElement.AppendXmlElement("liczbaKondygnacjiPodziemnych", avp, nilReason: avq);
            budynekElement.AppendXmlElement("liczbaUjawnionychSamodzielnychLokali", avt, nilReason: avu);
            budynekElement.AppendXmlElement("materialScianZewn", avv, nilReason: avw);
            budynekElement.AppendXmlElement("numerRejestruZabytkow", avx, nilReason: avy);

            UOM? powZabudowyUom = null;
            if (avz != null)
            {
                powZabudowyUom = avz.Uom;
            }

            // With no built-up area, powZabudowyUom is null. ToString on an empty nullable returns
            // "", so the uom attribute is written as an empty string.
            budynekElement.AppendXmlElement("powZabudowy", avz, "uom", powZabudowyUom.ToString(), nilReason: awa);
            budynekElement.AppendXmlElement("rokZakonczeniaBudowy", awd, nilReason: awe);
            budynekElement.AppendXmlElement("wartoscBudynku", awj, nilReason: awk);
            budynekElement.AppendXmlElement("stopienPewnosciUstaleniaDatyBudowy", awh, nilReason: awi);
            budynekElement.AppendXmlElement("stanUzytkowaniaBudynku", awf, nilReason: awg);
            budynekElement.AppendXmlElement("dataOddaniaDoUzytkowaniaBudynku", aux.Krotka(), nilReason: auy);
            budynekElement.AppendXmlElement("dataRozbiorkiBudynku", auz.Krotka(), nilReason: ava);
            budynekElement.AppendXmlElement("przyczynaRozbiorkiBudynku", awb, nilReason: awc);
            // Each part gets its own element carrying avi. When the list is empty, a single
            // element with only the nil reason is written, if there is one.
            if (avh != null && InformacjaDotyczacaCzesciBudynku.Count > 0)
            {
                foreach (EGB_InfOCzesciBudynku infOCzesciBudynku in avh)
                {
                    budynekElement.AppendXmlElement("informacjaDotyczacaCzesciBudynku", infOCzesciBudynku, nilReason: avi);
                }
            }
            else if (avi != null)
            {
                budynekElement.AppendXmlElement("informacjaDotyczacaCzesciBudynku", nilReason: avi);
            }
            if (avr != null || avs != null)
            {
                budynekElement.AppendXmlElement("liczbaLokaliOOkreslonejLiczbieIzb", avr, nilReason: avs);
            }

            if (avl != null || avm != null)
            {
                budynekElement.AppendXmlElement("lacznaLiczbaIzbWBudynku", avl, nilReason: avm);
            }

            budynekElement.AppendXmlElement("czyWiata", auv, nilReason: auw);

            if (!migrateMode)
            {
                if (awl != null)
                {
                    foreach (EGB_Adres adres in awl)
                    {
                        budynekElement.AppendXmlElement("adresBudynku", null, "href", "#" + adres.Id);
                    }
                }

                if (awn != null && awn.Count > 0)
                {
                    foreach (EGB_DzialkaEwidencyjna dzialka in awn)
                    {
                        budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem", null, "href", "#" + dzialka.Id);
                    }
                }
                else
                {
                    // The plot association is always written. An empty element stands in when
                    // there are no plots.
                    budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem");
                }

                if (JRdlaBudynku != null)
                {
                    budynekElement.AppendXmlElement("JRdlaBudynku", null, "href", "#" + JRdlaBudynku.Id);
                }
            }
            else
            {
                if (awm != null)
                {
                    foreach (Relation adres in awm)
                    {
                        budynekElement.AppendXmlElement("adresBudynku", null, "href", adres.Href);
                    }
                }

                if (awo != null && awo.Count > 0)
                {
                    foreach (Relation dzialka in awo)
                    {
                        budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem", null, "href", dzialka.Href);
                    }
                }
                else
                {
                    // The same empty element applies in migrate mode when there are no stored
                    // relations.
                    budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem");
                }

                if (JRdlaBudynku_relation != null)
                {
                    budynekElement.AppendXmlElement("JRdlaBudynku", null, "href", JRdlaBudynku_relation.Href);
                }
            }

            return basicElement;
        }
        #endregion IEgib

        public override string ToString()
        {
            // Shows the main function's text, or an empty string when none is set.
            return GlownaFunkcjaBudynku.GetValue() ?? "";
        }
    }
}
