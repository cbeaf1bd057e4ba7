/*
 * Holds one EGB_Budynek record, reads it from an XML element, checks it against a set of numbered
 * rules and writes it back to XML. The XML constructor walks the child elements and fills the
 * value fields and their NilReason companions, but stores associations only as Relation objects;
 * the other constructor takes objects already in memory. CheckConstraints starts with the base
 * class errors, then runs the Check methods, each of which appends catalog errors to one shared
 * list. ToXml lets the base class build the element and then appends the building fields in a
 * fixed order. It writes associations from the object lists normally, and from the stored
 * relations in migrate mode.
 */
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
    /// Extends EGB_OgolnyObiekt with the building attributes and, through IGeom, exposes Geom and
    /// Label. Most attributes come in pairs: a nullable value and a NilReason field. The XML
    /// reader, the missing-value checks and ToXml all handle the two together, so a new attribute
    /// needs the same three touch points to behave like the others.
    /// </summary>
    public class EGB_Budynek : EGB_OgolnyObiekt, IGeom
    {
        /// <summary>
        /// Builds a new collection on every call instead of caching one, so later changes to
        /// geometria or georeferencja show up on the next read. At most one geometry is added:
        /// geometria when it is set, otherwise georeferencja, and nothing when both are null.
        /// Check5 reports a record that has both or neither, so a record that passes the checks
        /// yields exactly one item.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                var geoms = new GeometryCollection();
                if (geometria != null)
                {
                    geoms.Add(geometria);
                }
                else if (georeferencja != null)
                {
                    geoms.Add(georeferencja);
                }

                return geoms;
            }
        }

        /// <summary>
        /// Takes the text after the last dot of idBudynku, upper-cases it and removes line feeds.
        /// For example "x.y.b12" gives "B12". An id with no dot is returned whole with the same
        /// changes, an empty id gives "", and a null id gives null.
        /// </summary>
        public string Label
        {
            get
            {
                var label = idBudynku;
                if (idBudynku != null && idBudynku.Split('.').Count() > 0)
                {
                    label = idBudynku.Split('.')[idBudynku.Split('.').Count() - 1].ToUpper().Replace("\n", "");
                }

                return label;
            }
        }

        //1.23. budynekGotowyNaSzybkiInternet
        private bool? budynekGotowyNaSzybkiInternet = null;
        /// <summary>
        /// Wprost z EGiB: if true Wskazuje, że istnieje pokrycie obszaru budynku przez lokalną sieć dostępową zdolną do świadczenia usług szybkiego internetu.
        /// </summary>
        public bool? BudynekGotowyNaSzybkiInternet {
            get { return budynekGotowyNaSzybkiInternet; }
            set { budynekGotowyNaSzybkiInternet = value; }
        }

        //1.6. czyWiata
        private bool? czyWiata = null;
        /// <summary>
        /// Wprost z EGiB: Stwierdza, że wydzielona część budynku jest wiatą.
        /// </summary>
        public bool? CzyWiata
        {
            get { return czyWiata; }
            set { czyWiata = value; }
        }
        /// <summary>
        /// Each nil-able attribute has a NilReason companion like this one. The XML constructor
        /// fills it by reference while reading the value, and ToXml passes it along with the value.
        /// The missing-value checks (Check43 to Check60, Check67, Check68) report an attribute only
        /// when both the value and this companion are null.
        /// </summary>
        private NilReason? czyWiata_nilReason = null;
        public NilReason? CzyWiata_nilReason
        {
            get { return czyWiata_nilReason; }
            set { czyWiata_nilReason = value; }
        }

        //1.15. dataOddaniaDoUzytkowaniaBudynku
        private DateTime? dataOddaniaDoUzytkowaniaBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje datę oddania budynku do użyteczności, czyli wtedy gdy uzyskał co najmniej pozwolenie na użytkowanie.
        /// </summary>
        public DateTime? DataOddaniaDoUzytkowaniaBudynku
        {
            get { return dataOddaniaDoUzytkowaniaBudynku; }
            set { dataOddaniaDoUzytkowaniaBudynku = value; }
        }
        private NilReason? dataOddaniaDoUzytkowaniaBudynku_nilReason = null;
        public NilReason? DataOddaniaDoUzytkowaniaBudynku_nilReason
        {
            get { return dataOddaniaDoUzytkowaniaBudynku_nilReason; }
            set { dataOddaniaDoUzytkowaniaBudynku_nilReason = value; }
        }

        //1.31. dataRozbiorkiBudynku
        private DateTime? dataRozbiorkiBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje datę dokonania zakończenia rozbiórki.
        /// </summary>
        public DateTime? DataRozbiorkiBudynku
        {
            get { return dataRozbiorkiBudynku; }
            set { dataRozbiorkiBudynku = value; }
        }
        private NilReason? dataRozbiorkiBudynku_nilReason = null;
        public NilReason? DataRozbiorkiBudynku_nilReason
        {
            get { return dataRozbiorkiBudynku_nilReason; }
            set { dataRozbiorkiBudynku_nilReason = value; }
        }

        //1.27. dataWyceny
        private DateTime? dataWyceny = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje datę wykonania wyceny budynku.
        /// </summary>
        public DateTime? DataWyceny
        {
            get { return dataWyceny; }
            set { dataWyceny = value; }
        }
        private NilReason? dataWyceny_nilReason = null;
        public NilReason? DataWyceny_nilReason
        {
            get { return dataWyceny_nilReason; }
            set { dataWyceny_nilReason = value; }
        }


        //1.26. dodatkoweInformacje
        private string dodatkoweInformacje = null;
        /// <summary>
        /// Wprost z EGiB: Zawiera informacje o budynkach rozebranych, nieistniejących, powstałych na skutek podziału lub połączenia, albo innych części budynków istotnych w procesie aktualizacji ewidencji gruntów i budynków.
        /// </summary>
        public string DodatkoweInformacje
        {
            get { return dodatkoweInformacje; }
            set { dodatkoweInformacje = value; }
        }

        //1.19. geometria
        private MultiSurface geometria = null;
        /// <summary>
        /// Wprost z EGiB: Zapis geometrii wektorowej budynku.
        /// </summary>
        public MultiSurface Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }
        private NilReason? geometria_nilReason = null;
        public NilReason? Geometria_nilReason
        {
            get { return geometria_nilReason; }
            set { geometria_nilReason = value; }
        }

        //1.29. georeferencja
        private Point georeferencja = null;
        /// <summary>
        /// Wprost z EGiB: Geometria budynków w starych operatach ewidencyjnych, niepoddana jeszcze aktualizacji.
        /// </summary>
        public Point Georeferencja
        {
            // Geom and Check5 read this point together with geometria. It is used as the building
            // geometry only when geometria is null, and Check5 reports a record that has both.
            get { return georeferencja; }
            set { georeferencja = value; }
        }

        //1.11. glownaFunkcjaBudynku
        private EGB_FunkcjaBudynku? glownaFunkcjaBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje funkcję gospodarczą lub użytkową budynku zgodnie ze sklasyfikowaniem budynku, jako siedziby.
        /// </summary>
        public EGB_FunkcjaBudynku? GlownaFunkcjaBudynku
        {
            get { return glownaFunkcjaBudynku; }
            set { glownaFunkcjaBudynku = value; }
        }
        private NilReason? glownaFunkcjaBudynku_nilReason = null;
        public NilReason? GlownaFunkcjaBudynku_nilReason
        {
            get { return glownaFunkcjaBudynku_nilReason; }
            set { glownaFunkcjaBudynku_nilReason = value; }
        }


        //1.7. idBudynku
        private string idBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Identyfikator budynku składający się z oznaczenia rodzaju (B) i (3) rzeczywistego numeru porządkowego, nadanego budynkowi spoza kolejności liczbowej (B.3). Jeżeli został już nadany identyfikator (B) budynek, to pamiętać należy, że nie może być więcej (B cyfra) budynków.
        /// </summary>
        public string IdBudynku
        {
            get { return idBudynku; }
            // Also derives nrBudynku from the text after the last dot, with line feeds removed.
            // "x.y.12" gives 12. An id without a dot is parsed whole, because LastIndexOf returns
            // -1 and the substring then starts at 0. int.TryParse sets nrBudynku to 0 when the
            // text is not a whole number, such as "B12". Assigning null skips the parse and leaves
            // nrBudynku at its earlier value.
            set { idBudynku = value; if (idBudynku != null) { int pos = idBudynku.LastIndexOf('.'); int.TryParse(idBudynku.Substring(pos + 1, idBudynku.Length - pos - 1).Replace("\n", ""), out nrBudynku); } }
        }
        //    3.6.4 numerBudynku
        private int nrBudynku;
        /// <summary>
        /// Wprost z EGiB: Numer porządkowy budynku wyodrębniony z danego identyfikatora.
        /// </summary>
        public int NrBudynku
        {
            // Read-only. Its value comes from the IdBudynku setter, which both constructors use
            // for the id, so the number stays in step with the stored id.
            get { return nrBudynku; }
        }


        //1.24. informacjaDotyczacaCzesciBudynku
        private List<EGB_InfOCzesciBudynku> informacjaDotyczacaCzesciBudynku = new List<EGB_InfOCzesciBudynku>();
        public List<EGB_InfOCzesciBudynku> InformacjaDotyczacaCzesciBudynku
        {
            get { return informacjaDotyczacaCzesciBudynku; }
            // Setting null stores a new empty list instead, so code that enumerates the list
            // through the property never meets null from this setter. The same replacement is used
            // by the other list properties below, except the two _relation lists.
            set { if (value == null) { value = new List<EGB_InfOCzesciBudynku>(); } informacjaDotyczacaCzesciBudynku = value; }
        }
        private NilReason? informacjaDotyczacaCzesciBudynku_nilReason = null;
        public NilReason? InformacjaDotyczacaCzesciBudynku_nilReason
        {
            get { return informacjaDotyczacaCzesciBudynku_nilReason; }
            set { informacjaDotyczacaCzesciBudynku_nilReason = value; }
        }


        //1.12. innaFunkcjaBudynku
        private List<EGB_FunkcjaBudynku?> innaFunkcjaBudynku = new List<EGB_FunkcjaBudynku?>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje funkcję gospodarczą lub użytkową budynku, czyli ustala, jak budynek jest wykorzystywany na podstawie stanu faktycznego.
        /// </summary>
        public List<EGB_FunkcjaBudynku?> InnaFunkcjaBudynku
        {
            get { return innaFunkcjaBudynku; }
            // Null becomes an empty list here too. ToXml also skips null entries inside the list,
            // because the element type is a nullable enum and the XML reader appends whatever
            // GetEnumByValueFromXml returns.
            set { if (value == null) { value = new List<EGB_FunkcjaBudynku?>(); } innaFunkcjaBudynku = value; }
        }

        //1.4. klasaWgPKOB
        private EGB_KlasaWgPKOB? klasaWgPKOB = null;
        /// <summary>
        /// Wprost z EGiB: Klasa oraz oznaczenie symbolem obiektu budowlanego zgodnie z Polską Klasyfikacją Obiektów Budowlanych (PKOB), zgodnie z Rozporządzeniem Prezesa Rady Ministrów z dnia 19 sierpnia 2004 r. w sprawie Polskiej Klasyfikacji Obiektów Budowlanych wprowadzonego postanowieniem Komitetu Rady Ministrów do spraw Cyfryzacji nr 1 z dnia 15 sierpnia 2017 r.
        /// </summary>
        public EGB_KlasaWgPKOB? KlasaWgPKOB
        {
            get { return klasaWgPKOB; }
            set { klasaWgPKOB = value; }
        }
        private NilReason? klasaWgPKOB_nilReason = null;
        public NilReason? KlasaWgPKOB_nilReason
        {
            get { return klasaWgPKOB_nilReason; }
            set { klasaWgPKOB_nilReason = value; }
        }


        //1.17. lacznaLiczbaIzbWBudynku
        private int? lacznaLiczbaIzbWBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje łączną liczbę izb w lokalu mieszkalnym, a także  liczby izb poszczególnych lokali wyodrębnionych w obrębie budynku.
        /// </summary>
        public int? LacznaLiczbaIzbWBudynku
        {
            get { return lacznaLiczbaIzbWBudynku; }
            set { lacznaLiczbaIzbWBudynku = value; }
        }
        private NilReason? lacznaLiczbaIzbWBudynku_nilReason = null;
        public NilReason? LacznaLiczbaIzbWBudynku_nilReason
        {
            get { return lacznaLiczbaIzbWBudynku_nilReason; }
            set { lacznaLiczbaIzbWBudynku_nilReason = value; }
        }

        //1.20. lacznaPowUzytkLokaliNiewyodrebnionych
        private Area lacznaPowUzytkLokaliNiewyodrebnionych = null;
        /// <summary>
        /// Wprost z EGiB: Łączna powierzchnia użytkowa (m2) lokali w obrębie budynków nie wyodrębnionych jako samodzielne lokale.
        /// </summary>
        public Area LacznaPowUzytkLokaliNiewyodrebnionych
        {
            get { return lacznaPowUzytkLokaliNiewyodrebnionych; }
            set { lacznaPowUzytkLokaliNiewyodrebnionych = value; }
        }

        //1.21. lacznaPowUzytkowaLokaliWyodrebnionych
        private Area lacznaPowUzytkowaLokaliWyodrebnionych = null;
        /// <summary>
        /// Wprost z EGiB: Łączna powierzchnia użytkowa(m2) samodzielnych lokali w obrębie budynku.
        /// </summary>
        public Area LacznaPowUzytkowaLokaliWyodrebnionych
        {
            get { return lacznaPowUzytkowaLokaliWyodrebnionych; }
            set { lacznaPowUzytkowaLokaliWyodrebnionych = value; }
        }

        //1.13.liczbaKondygnacjiNadziemnych
        private int? liczbaKondygnacjiNadziemnych = null;
        /// <summary>
        /// Wprost z EGiB: Liczba kondygnacji nad poziomem terenu położonych powyżej poziomu terenu w wydzielonej części lub w budynku, wraz z poddaszem użytkowym, do 1 miejsca po przecinku.
        /// </summary>
        public int? LiczbaKondygnacjiNadziemnych
        {
            get { return liczbaKondygnacjiNadziemnych; }
            set { liczbaKondygnacjiNadziemnych = value; }
        }
        private NilReason? liczbaKondygnacjiNadziemnych_nilReason = null;
        public NilReason? LiczbaKondygnacjiNadziemnych_nilReason
        {
            get { return liczbaKondygnacjiNadziemnych_nilReason; }
            set { liczbaKondygnacjiNadziemnych_nilReason = value; }
        }

        //1.16. liczbaKondygnacjiPodziemnych
        private int? liczbaKondygnacjiPodziemnych = null;
        /// <summary>
        /// Wprost z EGiB: Liczba kondygnacji zlokalizowanych poniżej poziomy terenu, które są nie bardziej wystające ponad teren przylegający w obrębie obrysu zewnętrznego budynku lub części budynku.
        /// </summary>
        public int? LiczbaKondygnacjiPodziemnych
        {
            get { return liczbaKondygnacjiPodziemnych; }
            set { liczbaKondygnacjiPodziemnych = value; }
        }
        private NilReason? liczbaKondygnacjiPodziemnych_nilReason = null;
        public NilReason? LiczbaKondygnacjiPodziemnych_nilReason
        {
            get { return liczbaKondygnacjiPodziemnych_nilReason; }
            set { liczbaKondygnacjiPodziemnych_nilReason = value; }
        }

        //1.18. liczbaLokaliOOkreslonejLiczbieIzb
        private EGB_LiczbaLokali liczbaLokaliOOkreslonejLiczbieIzb = null;
        /// <summary>
        /// Wprost z EGiB: Informacja o liczbie lokali samodzielnych ogółem w tym mieszkalnych o określonej liczbie izb.
        /// </summary>
        public EGB_LiczbaLokali LiczbaLokaliOOkreslonejLiczbieIzb
        {
            get { return liczbaLokaliOOkreslonejLiczbieIzb; }
            set { liczbaLokaliOOkreslonejLiczbieIzb = value; }
        }
        private NilReason? liczbaLokaliOOkreslonejLiczbieIzb_nilReason = null;
        public NilReason? LiczbaLokaliOOkreslonejLiczbieIzb_nilReason
        {
            get { return liczbaLokaliOOkreslonejLiczbieIzb_nilReason; }
            set { liczbaLokaliOOkreslonejLiczbieIzb_nilReason = value; }
        }

        //1.8. liczbaUjawnionychSamodzielnychLokali
        private int? liczbaUjawnionychSamodzielnychLokali = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje liczbę samodzielnych lokali wyodrębnionych z budynku.
        /// </summary>
        public int? LiczbaUjawnionychSamodzielnychLokali
        {
            get { return liczbaUjawnionychSamodzielnychLokali; }
            set { liczbaUjawnionychSamodzielnychLokali = value; }
        }
        private NilReason? liczbaUjawnionychSamodzielnychLokali_nilReason = null;
        public NilReason? LiczbaUjawnionychSamodzielnychLokali_nilReason
        {
            get { return liczbaUjawnionychSamodzielnychLokali_nilReason; }
            set { liczbaUjawnionychSamodzielnychLokali_nilReason = value; }
        }

        //1.35. materialScianZewn
        private EGB_MaterialScianZewnBudynku? materialScianZewn = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Definicja: Wskazuje materiał użyty do budowy głównych elementów nośnych tj. ścian zewnętrznych. Dla budynków wielomateriałowych wskazany zostanie materiał dominujący, przeważający w ścianach zewnętrznych.
        /// </summary>
        public EGB_MaterialScianZewnBudynku? MaterialScianZewn
        {
            get { return materialScianZewn; }
            set { materialScianZewn = value; }
        }
        private NilReason? materialScianZewn_nilReason = null;
        public NilReason? MaterialScianZewn_nilReason
        {
            get { return materialScianZewn_nilReason; }
            set { materialScianZewn_nilReason = value; }
        }

        //1.9. numerElektronicznejKW
        private List<string> numerElektronicznejKW = new List<string>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje numer KW prowadzonej w postaci elektronicznej, o numerze księgi wieczystej określonej zgodnie z art. 25 ust. 1 ustawy  o księgach wieczystych i hipotece.
        /// </summary>
        public List<string> NumerElektronicznejKW
        {
            get { return numerElektronicznejKW; }
            // Check4 and Check39 enumerate this field directly, so the setter's empty-list
            // replacement lets them run on a record that was given null.
            set { if (value == null) { value = new List<string>(); } numerElektronicznejKW = value; }
        }

        //1.10. numerKW
        private List<string> numerKW = new List<string>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje numer KW prowadzonej w postaci księgi wieczystej założonej na podstawie wcześniej obowiązujących przepisów, o numerze księgi wieczystej określonym zgodnie z art. 25 ust. 2 ustawy o księgach wieczystych i hipotece.
        /// </summary>
        public List<string> NumerKW
        {
            get { return numerKW; }
            set { if (value == null) { value = new List<string>(); } numerKW = value; }
        }

        //1.22. numerRejestruZabytkow
        private string numerRejestruZabytkow;
        /// <summary>
        /// Wprost z EGiB: Numer zabytku z powiatowej, wojewódzkiej lub centralnej ewidencji zabytków.
        /// </summary>
        public string NumerRejestruZabytkow
        {
            get { return numerRejestruZabytkow; }
            set { numerRejestruZabytkow = value; }
        }
        private NilReason? numerRejestruZabytkow_nilReason = null;
        public NilReason? NumerRejestruZabytkow_nilReason
        {
            get { return numerRejestruZabytkow_nilReason; }
            set { numerRejestruZabytkow_nilReason = value; }
        }

        //1.34. powierzchniaUzytkowaBudynkuWgProjektuBudowlanego
        private Area powierzchniaUzytkowaBudynkuWgProjektuBudowlanego = null;
        /// <summary>
        /// Wprost z EGiB: Powierzchnia użytkowa (m2) budków wynikająca z projektu budowlanego.
        /// </summary>
        public Area PowierzchniaUzytkowaBudynkuWgProjektuBudowlanego
        {
            get { return powierzchniaUzytkowaBudynkuWgProjektuBudowlanego; }
            set { powierzchniaUzytkowaBudynkuWgProjektuBudowlanego = value; }
        }

        //1.31. powierzchniaUzytkowaBudynkuZObmiarow
        private Area powierzchniaUzytkowaBudynkuZObmiarow = null;
        /// <summary>
        /// Wprost z EGiB: Powierzchnia użytkowa (m2) budynków wynikająca z zawiadomienia o zakończeniu budowy lub przebudowy budynku.
        /// </summary>
        public Area PowierzchniaUzytkowaBudynkuZObmiarow
        {
            get { return powierzchniaUzytkowaBudynkuZObmiarow; }
            set { powierzchniaUzytkowaBudynkuZObmiarow = value; }
        }

        //1.14. powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali
        private Area powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = null;
        /// <summary>
        /// Wprost z EGiB: Powierzchnia użytkowa (m2) pomieszczeń przynależnych do lokalu budynku
        /// </summary>
        public Area PowierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali
        {
            get { return powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali; }
            set { powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = value; }
        }

        //1.32. powZabudowy
        private Area powZabudowy = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje obszar kwadratowy (m2) w terenie,  zajęty przez rzut (projekcja poziomą) budynku lub części budynku usytuowaną nad i pod poziomem terenu w jego obrysie zewnętrznym określonym w pkt 2Sw rozporządzenia Ministra Rozwoju z dnia 26 lipca 2021 r. zmieniającego rozporządzenie w sprawie ewidencji gruntów i budynków z uwzględnieniem metodyki ustalania powierzchni zabudowy.
        /// </summary>
        public Area PowZabudowy
        {
            get { return powZabudowy; }
            set { powZabudowy = value; }
        }
        private NilReason? powZabudowy_nilReason = null;
        public NilReason? PowZabudowy_nilReason
        {
            get { return powZabudowy_nilReason; }
            set { powZabudowy_nilReason = value; }
        }

        //1.33. przyczynaRozbiorkiBudynku
        private EGB_PrzyczynaRozbiorki? przyczynaRozbiorkiBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje przyczynę rozbiórki budynku, z którego wydzielono budynek.
        /// </summary>
        public EGB_PrzyczynaRozbiorki? PrzyczynaRozbiorkiBudynku
        {
            get { return przyczynaRozbiorkiBudynku; }
            set { przyczynaRozbiorkiBudynku = value; }
        }
        private NilReason? przyczynaRozbiorkiBudynku_nilReason = null;
        public NilReason? PrzyczynaRozbiorkiBudynku_nilReason
        {
            get { return przyczynaRozbiorkiBudynku_nilReason; }
            set { przyczynaRozbiorkiBudynku_nilReason = value; }
        }


        //1.3. rodzajWgKST
        private EGB_RodzajWgKST? rodzajWgKST = null;
        /// <summary>
        /// Wprost z EGiB: Oznaczenie rodzaju budynku wynikające z klasyfikacji środków trwałych.
        /// </summary>
        public EGB_RodzajWgKST? RodzajWgKST
        {
            get { return rodzajWgKST; }
            set { rodzajWgKST = value; }
        }

        //1.30. rokZakonczeniaBudowy
        private int? rokZakonczeniaBudowy = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Minimalna długość: 4, maksymalna długość: 4, pattern: [1-9][0-9]{3}
        /// </summary>
        public int? RokZakonczeniaBudowy
        {
            get { return rokZakonczeniaBudowy; }
            set { rokZakonczeniaBudowy = value; }
        }
        private NilReason? rokZakonczeniaBudowy_nilReason = null;
        public NilReason? RokZakonczeniaBudowy_nilReason
        {
            get { return rokZakonczeniaBudowy_nilReason; }
            set { rokZakonczeniaBudowy_nilReason = value; }
        }


        //1.13. rokZakonczeniaPrzebudowy
        private int? rokZakonczeniaPrzebudowy = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Minimalna długość: 4, maksymalna długość: 4, pattern: [1-9][0-9]{3}
        /// </summary>
        public int? RokZakonczeniaPrzebudowy
        {
            get { return rokZakonczeniaPrzebudowy; }
            set { rokZakonczeniaPrzebudowy = value; }
        }

        //1.63. stanUzytkowaniaBudynku
        private EGB_StanUzytkowaniaBudynku? stanUzytkowaniaBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Stan techniczny wydzielonej części budynku jako stan faktyczny związany z jego brakiem użyteczności dla celów mieszkalnych lub innych zastosowań w skali wszystkich stwierdzonych wad obniżających wartość użytkową lokalu i stanem technicznym, ustalonym według Prawa budowlanego z dnia 7 lipca 1994 r.
        /// </summary>
        public EGB_StanUzytkowaniaBudynku? StanUzytkowaniaBudynku
        {
            get { return stanUzytkowaniaBudynku; }
            set { stanUzytkowaniaBudynku = value; }
        }
        private NilReason? stanUzytkowaniaBudynku_nilReason = null;
        public NilReason? StanUzytkowaniaBudynku_nilReason
        {
            get { return stanUzytkowaniaBudynku_nilReason; }
            set { stanUzytkowaniaBudynku_nilReason = value; }
        }

        //1.2. statusBudynku
        private EGB_StatusBudynku? statusBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Stan fizyczny budynku.
        /// </summary>
        public EGB_StatusBudynku? StatusBudynku
        {
            get { return statusBudynku; }
            set { statusBudynku = value; }
        }

        //1.36. stopienPewnosciUstaleniaDatyBudowy
        private EGB_ZrodloDatyBudowy? stopienPewnosciUstaleniaDatyBudowy = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje stopień pewności ustalenia: roku zakończenia budowy lub wieku zakończenia budowy (1-10) budynku.
        /// </summary>
        public EGB_ZrodloDatyBudowy? StopienPewnosciUstaleniaDatyBudowy
        {
            get { return stopienPewnosciUstaleniaDatyBudowy; }
            set { stopienPewnosciUstaleniaDatyBudowy = value; }
        }
        private NilReason? stopienPewnosciUstaleniaDatyBudowy_nilReason = null;
        public NilReason? StopienPewnosciUstaleniaDatyBudowy_nilReason
        {
            get { return stopienPewnosciUstaleniaDatyBudowy_nilReason; }
            set { stopienPewnosciUstaleniaDatyBudowy_nilReason = value; }
        }

        //1.39. stopienPewnosciUstaleniaDatyPrzebudowy
        private EGB_ZrodloDatyBudowy? stopienPewnosciUstaleniaDatyPrzebudowy = null;
        /// <summary>
        /// Wprost z EGiB: Odziedziczony atrybut: Definicja: Wskazuje stopień pewności ustalenia: roku zakończenia przebudowy lub wieku zakończenia przebudowy (1-10) budynku
        /// </summary>
        public EGB_ZrodloDatyBudowy? StopienPewnosciUstaleniaDatyPrzebudowy
        {
            get { return stopienPewnosciUstaleniaDatyPrzebudowy; }
            set { stopienPewnosciUstaleniaDatyPrzebudowy = value; }
        }

        //1.28. wartoscBudynku
        private decimal? wartoscBudynku = null;
        /// <summary>
        /// Wprost z EGiB: Wartość budynku w tys. zł.
        /// </summary>
        public decimal? WartoscBudynku
        {
            get { return wartoscBudynku; }
            set { wartoscBudynku = value; }
        }
        private NilReason? wartoscBudynku_nilReason = null;
        public NilReason? WartoscBudynku_nilReason
        {
            get { return wartoscBudynku_nilReason; }
            set { wartoscBudynku_nilReason = value; }
        }

        //1.37. wiekZakonczeniaBudowy
        private int? wiekZakonczeniaBudowy = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje właściwy dla wydzielonej części lub budynku, wiek zakończenia budowy w zakresie od 1 do 10.
        /// </summary>
        public int? WiekZakonczeniaBudowy
        {
            get { return wiekZakonczeniaBudowy; }
            set { wiekZakonczeniaBudowy = value; }
        }

        //1.38. wiekZakonczeniaPrzebudowy
        private int? wiekZakonczeniaPrzebudowy = null;
        /// <summary>
        /// Wprost z EGiB: Wskazuje właściwy dla wydzielonej części lub budynku, wiek zakończenia przebudowy w zakresie od 1 do 10.
        /// </summary>
        public int? WiekZakonczeniaPrzebudowy
        {
            get { return wiekZakonczeniaPrzebudowy; }
            set { wiekZakonczeniaPrzebudowy = value; }
        }

        //1.40. wlasciwoscrzeczowa
        private EGB_ZakresPrzebudowyBudynku? zakresPrzebudowy = null;
        /// <summary>
        /// Wprost z EGiB: Raportuje zakres prac przebudowlanych wykonanych w budynku. Budynki wybudowane przed 1966 w rejestrze uchodzą za nie przebudowane.
        /// </summary>
        public EGB_ZakresPrzebudowyBudynku? ZakresPrzebudowy
        {
            get { return zakresPrzebudowy; }
            set { zakresPrzebudowy = value; }
        }

        //Asocjacje
        //1_14 adresBudynku
        /// <summary>
        /// Wprost z EGiB: Adres lub adresy lokalizujące budynek.
        /// </summary>
        private List<EGB_Adres> adresBudynku = new List<EGB_Adres>();
        public List<EGB_Adres> AdresBudynku
        {
            get { return adresBudynku; }
            // Null is replaced with an empty list, so the non-migrate branch of ToXml can
            // enumerate addresses without meeting null through this setter.
            set { if (value == null) { value = new List<EGB_Adres>(); } adresBudynku = value; }
        }


        private List<Relation> adresBudynku_relation = new List<Relation>();
        public List<Relation> AdresBudynku_relation
        {
            get { return adresBudynku_relation; }
            // Unlike AdresBudynku, this setter stores null as given. Check70 and ToXml test the
            // relation list for null before enumerating it.
            set { adresBudynku_relation = value; }
        }

        private List<EGB_DzialkaEwidencyjna> dzialkaZabudowanaBudynkiem = new List<EGB_DzialkaEwidencyjna>();
        /// <summary>
        /// Wprost z EGiB: Wskazuje działkę gruntu, na której jest zlokalizowana jego część zabudowana.
        /// </summary>
        public List<EGB_DzialkaEwidencyjna> DzialkaZabudowanaBudynkiem
        {
            get { return dzialkaZabudowanaBudynkiem; }
            // Null becomes an empty list. Outside XML mode, Check70 reports error 49009 when this
            // list has no entries, so an empty list is accepted here but flagged at check time.
            set { if (value == null) { value = new List<EGB_DzialkaEwidencyjna>(); } dzialkaZabudowanaBudynkiem = value; }
        }

        private List<Relation> dzialkaZabudowanaBudynkiem_relation = new List<Relation>();
        public List<Relation> DzialkaZabudowanaBudynkiem_relation
        {
            get { return dzialkaZabudowanaBudynkiem_relation; }
            // Stored as given, null included. The XML constructor appends one Relation per
            // dzialkaZabudowanaBudynkiem element, and Check70 reads this list instead of the
            // object list when checking in xml mode.
            set { dzialkaZabudowanaBudynkiem_relation = value; }
        }


        //Relacje
        //1.25. JRdlaBudynku
        /// <summary>
        /// Wprost z EGiB: Wskazuje identyfikator budynku, do którego przyporządkowano istniejące prawa do nieruchomości.
        /// </summary>
        private EGB_JednostkaRejestrowaBudynkow jrDlaBudynku = null;
        public EGB_JednostkaRejestrowaBudynkow JRdlaBudynku
        {
            get { return jrDlaBudynku; }
            set { jrDlaBudynku = value; }
        }

        /// <summary>
        /// Holds at most one relation. The XML constructor overwrites it for each JRdlaBudynku
        /// element it meets, and migrate-mode ToXml writes its Href back.
        /// </summary>
        private Relation jrDlaBudynku_relation = null;
        /// <summary>
        /// Relacja powiązań JR (ilość relacji 0..1)
        /// </summary>
        public Relation JRdlaBudynku_relation
        {
            get { return jrDlaBudynku_relation; }
            // Check69 validates this relation when it is present, and ToXml writes it only in
            // migrate mode. In the other mode it writes JRdlaBudynku from the object's Id instead.
            set { jrDlaBudynku_relation = value; }
        }

        #region Konstruktory

        /// <summary>
        /// Builds a building from values already in memory. The identifier, temporal and
        /// legal-basis arguments go to EGB_OgolnyObiekt, and the rest are stored on this object.
        /// Only object associations are set here; the _relation lists stay empty, so ToXml in
        /// migrate mode writes no address or JRdlaBudynku links for a building built this way, and
        /// only an empty dzialkaZabudowanaBudynkiem element.
        /// </summary>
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
            // These fields are copied directly. They have no NilReason companion, so there is
            // nothing to pair them with.
            this.budynekGotowyNaSzybkiInternet = budynekGotowyNaSzybkiInternet;
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.georeferencja = georeferencja;

            // Assigns through the property rather than the field, so nrBudynku is derived from the
            // id in the same way as when the id is read from XML.
            IdBudynku = idBudynku;
            // Null list arguments are replaced with empty lists. Check4, Check38 and Check39
            // enumerate numerKW and numerElektronicznejKW through the fields without a null test,
            // so this replacement lets those checks run on a record built with null lists.
            if (innaFunkcjaBudynku != null)
            {
                this.innaFunkcjaBudynku = innaFunkcjaBudynku;
            }
            else
            {
                this.innaFunkcjaBudynku = new List<EGB_FunkcjaBudynku?>();
            }
            this.lacznaPowUzytkLokaliNiewyodrebnionych = lacznaPowUzytkLokaliNiewyodrebnionych;
            this.lacznaPowUzytkowaLokaliWyodrebnionych = lacznaPowUzytkowaLokaliWyodrebnionych;
            if (numerElektronicznejKW != null)
            {
                this.numerElektronicznejKW = numerElektronicznejKW;
            }
            else
            {
                this.numerElektronicznejKW = new List<string>();
            }
            if (numerKW != null)
            {
                this.numerKW = numerKW;
            }
            else
            {
                this.numerKW = new List<string>();
            }
            this.powierzchniaUzytkowaBudynkuWgProjektuBudowlanego = powierzchniaUzytkowaBudynkuWgProjektuBudowlanego;
            this.powierzchniaUzytkowaBudynkuZObmiarow = powierzchniaUzytkowaBudynkuZObmiarow;
            this.powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali;
            this.rodzajWgKST = rodzajWgKST;
            this.rokZakonczeniaPrzebudowy = rokZakonczeniaPrzebudowy;
            this.statusBudynku = statusBudynku;
            this.stopienPewnosciUstaleniaDatyPrzebudowy = stopienPewnosciUstaleniaDatyPrzebudowy;
            this.wiekZakonczeniaBudowy = wiekZakonczeniaBudowy;
            this.wiekZakonczeniaPrzebudowy = wiekZakonczeniaPrzebudowy;
            this.zakresPrzebudowy = zakresPrzebudowy;
            this.czyWiata_nilReason = czyWiata_nilReason;
            this.czyWiata = czyWiata;
            this.dataOddaniaDoUzytkowaniaBudynku_nilReason = dataOddaniaDoUzytkowaniaBudynku_nilReason;
            this.dataOddaniaDoUzytkowaniaBudynku = dataOddaniaDoUzytkowaniaBudynku;
            this.dataRozbiorkiBudynku_nilReason = dataRozbiorkiBudynku_nilReason;
            this.dataRozbiorkiBudynku = dataRozbiorkiBudynku;
            this.dataWyceny_nilReason = dataWyceny_nilReason;
            this.dataWyceny = dataWyceny;
            this.geometria_nilReason = geometria_nilReason;
            this.geometria = geometria;
            this.glownaFunkcjaBudynku_nilReason = glownaFunkcjaBudynku_nilReason;
            this.glownaFunkcjaBudynku = glownaFunkcjaBudynku;
            this.informacjaDotyczacaCzesciBudynku_nilReason = informacjaDotyczacaCzesciBudynku_nilReason;
            // Stored as passed, without the empty-list replacement used for the other lists, so a
            // null argument leaves this field null. Check69 and ToXml test it for null before
            // enumerating.
            this.informacjaDotyczacaCzesciBudynku = informacjaDotyczacaCzesciBudynku;
            this.klasaWgPKOB_nilReason = klasaWgPKOB_nilReason;
            this.klasaWgPKOB = klasaWgPKOB;
            this.lacznaLiczbaIzbWBudynku_nilReason = lacznaLiczbaIzbWBudynku_nilReason;
            this.lacznaLiczbaIzbWBudynku = lacznaLiczbaIzbWBudynku;
            this.liczbaKondygnacjiNadziemnych_nilReason = liczbaKondygnacjiNadziemnych_nilReason;
            this.liczbaKondygnacjiNadziemnych = liczbaKondygnacjiNadziemnych;
            this.liczbaKondygnacjiPodziemnych_nilReason = liczbaKondygnacjiPodziemnych_nilReason;
            this.liczbaKondygnacjiPodziemnych = liczbaKondygnacjiPodziemnych;
            this.liczbaLokaliOOkreslonejLiczbieIzb_nilReason = liczbaLokaliOOkreslonejLiczbieIzb_nilReason;
            this.liczbaLokaliOOkreslonejLiczbieIzb = liczbaLokaliOOkreslonejLiczbieIzb;
            this.liczbaUjawnionychSamodzielnychLokali_nilReason = liczbaUjawnionychSamodzielnychLokali_nilReason;
            this.liczbaUjawnionychSamodzielnychLokali = liczbaUjawnionychSamodzielnychLokali;
            this.materialScianZewn_nilReason = materialScianZewn_nilReason;
            this.materialScianZewn = materialScianZewn;
            this.numerRejestruZabytkow_nilReason = numerRejestruZabytkow_nilReason;
            this.numerRejestruZabytkow = numerRejestruZabytkow;
            this.powZabudowy_nilReason = powZabudowy_nilReason;
            this.powZabudowy = powZabudowy;
            this.przyczynaRozbiorkiBudynku_nilReason = przyczynaRozbiorkiBudynku_nilReason;
            this.przyczynaRozbiorkiBudynku = przyczynaRozbiorkiBudynku;
            this.rokZakonczeniaBudowy_nilReason = rokZakonczeniaBudowy_nilReason;
            this.rokZakonczeniaBudowy = rokZakonczeniaBudowy;
            this.stanUzytkowaniaBudynku_nilReason = stanUzytkowaniaBudynku_nilReason;
            this.stanUzytkowaniaBudynku = stanUzytkowaniaBudynku;
            this.stopienPewnosciUstaleniaDatyBudowy_nilReason = stopienPewnosciUstaleniaDatyBudowy_nilReason;
            this.stopienPewnosciUstaleniaDatyBudowy = stopienPewnosciUstaleniaDatyBudowy;
            this.wartoscBudynku_nilReason = wartoscBudynku_nilReason;
            this.wartoscBudynku = wartoscBudynku;
            // Check70 requires at least one entry here when it checks outside xml mode. An empty
            // list, including one created from a null argument, produces catalog error 49009.
            if (dzialkaZabudowanaBudynkiem != null)
            {
                this.dzialkaZabudowanaBudynkiem = dzialkaZabudowanaBudynkiem;
            }
            else
            {
                this.dzialkaZabudowanaBudynkiem = new List<EGB_DzialkaEwidencyjna>();
            }
            // The address list gets the same null-to-empty replacement. No check requires any
            // address, so an empty list passes validation.
            if (adresBudynku != null)
            {
                this.adresBudynku = adresBudynku;
            }
            else
            {
                this.adresBudynku = new List<EGB_Adres>();
            }
        }

        /// <summary>
        /// Reads a building from its XML element after the base class has read the common parts.
        /// Each child element is dispatched by name, and reading problems are added to bledy
        /// instead of stopping the read. A name the switch does not know adds catalog error 49073,
        /// and reading continues with the next child.
        /// </summary>
        public EGB_Budynek(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch target for the ref argument of attributes that have no nil-reason field of
            // their own. The same variable is reused for every such read, so each read receives
            // whatever value the previous one left there, and nothing stores it on the building.
            NilReason? nilReason = null;

            // Visits only element children. OfType<XmlElement>() passes over text, whitespace and
            // comment nodes, so formatting inside the XML does not trigger the unknown-name error.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Child elements whose name equals any of these StringTable values are passed over
                // without reading and without an error, so they never reach the default branch
                // below.
                if (element.Name == StringTable.Hj() || element.Name == StringTable.iT() || element.Name == StringTable.JY()
                    || element.Name == StringTable.Jy() || element.Name == StringTable.JZ() || element.Name == StringTable.Jz()
                    || element.Name == StringTable.KR() || element.Name == StringTable.Kr() || element.Name == StringTable.KS())
                {
                    continue;
                }

                // Each case reads one attribute. Attributes near the top use the shared nilReason,
                // and those from czyWiata onward receive their own nil-reason field by reference.
                // Repeated scalar elements overwrite, and list-valued elements append.
                switch (element.Name)
                {
                    // The XML name wlasciwoscrzeczowa is stored in zakresPrzebudowy. ToXml writes
                    // the field back under the same element name, so the value round-trips.
                    case "wlasciwoscrzeczowa":
                        zakresPrzebudowy = (EGB_ZakresPrzebudowyBudynku?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "budynekGotowyNaSzybkiInternet":
                        budynekGotowyNaSzybkiInternet = element.GetBoolFromXml(ref nilReason, ref bledy);
                        break;
                    case "dodatkoweInformacje":
                        dodatkoweInformacje = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "georeferencja":
                        // Only a KST_Punkt child is accepted. If several are present, each one
                        // read replaces the one before, so the last wins. Any other child name
                        // adds catalog error 49000, and georeferencja keeps whatever it held.
                        foreach (XmlElement _element in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (_element.Name)
                            {
                                case "KST_Punkt":
                                    georeferencja = new Point(_element, ref nilReason, ref bledy);
                                    break;
                                default:
                                    // The error is recorded against this building under the name
                                    // EGB_Budynek, with the unexpected child name as the value,
                                    // and the loop then continues with the next child.
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49000), this, "EGB_Budynek", _element.Name));
                                    break;
                            }
                        }
                        break;
                    case "idBudynku":
                        // Assigned through the property so that nrBudynku is parsed from the same
                        // text.
                        IdBudynku = element.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "glownaFunkcjaBudynku":
                        // Read with GetEnumByValueFromXml, which receives the field's own nil
                        // reason, error code 49004, this object and the attribute name. ToXml
                        // writes the value back as text via GetValue(), and ToString() uses the
                        // same text.
                        glownaFunkcjaBudynku = element.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref glownaFunkcjaBudynku_nilReason, ref bledy, 49004, this, "glownaFunkcjaBudynku");
                        break;
                    case "innaFunkcjaBudynku":
                        // The text is read first, and the enum is parsed and appended only when
                        // that text is non-empty. A blank innaFunkcjaBudynku element therefore
                        // adds nothing. Each repeated non-blank element appends one entry in
                        // document order.
                        if (!String.IsNullOrEmpty(element.GetStringFromXml(ref nilReason, ref bledy)))
                        {
                            innaFunkcjaBudynku.Add(element.GetEnumByValueFromXml<EGB_FunkcjaBudynku>(ref nilReason, ref bledy, 49002, this, "innaFunkcjaBudynku"));
                        }
                        break;
                    case "lacznaPowUzytkLokaliNiewyodrebnionych":
                        // Each Area object is built from the whole element. Check9 to Check14 and
                        // CheckPowInBluesM2 later inspect its Uom, Value and Precyzja, and Check69
                        // runs its own CheckConstraints.
                        lacznaPowUzytkLokaliNiewyodrebnionych = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "lacznaPowUzytkowaLokaliWyodrebnionych":
                        lacznaPowUzytkowaLokaliWyodrebnionych = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "numerElektronicznejKW":
                        // Every occurrence appends, so repeated numerKW or numerElektronicznejKW
                        // elements give a list in document order. Check4, Check38 and Check39 then
                        // test each entry separately.
                        numerElektronicznejKW.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "numerKW":
                        numerKW.Add(element.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "powierzchniaUzytkowaBudynkuWgProjektuBudowlanego":
                        powierzchniaUzytkowaBudynkuWgProjektuBudowlanego = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "powierzchniaUzytkowaBudynkuZObmiarow":
                        powierzchniaUzytkowaBudynkuZObmiarow = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali":
                        powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali = new Area(element, ref nilReason, ref bledy);
                        break;
                    case "rodzajWgKST":
                        // GetEnumFromXml is called the same way for each enum attribute, and its
                        // result is cast to the target nullable enum type. These reads share the
                        // scratch nilReason because rodzajWgKST, statusBudynku and
                        // stopienPewnosciUstaleniaDatyPrzebudowy have no nil-reason field.
                        rodzajWgKST = (EGB_RodzajWgKST?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "rokZakonczeniaPrzebudowy":
                        rokZakonczeniaPrzebudowy = element.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "statusBudynku":
                        statusBudynku = (EGB_StatusBudynku?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "stopienPewnosciUstaleniaDatyPrzebudowy":
                        stopienPewnosciUstaleniaDatyPrzebudowy = (EGB_ZrodloDatyBudowy?)element.GetEnumFromXml(ref nilReason, ref bledy);
                        break;
                    case "wiekZakonczeniaBudowy":
                        wiekZakonczeniaBudowy = element.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "wiekZakonczeniaPrzebudowy":
                        wiekZakonczeniaPrzebudowy = element.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "czyWiata":
                        // From here on, attributes with a nil-reason field receive it by
                        // reference. A nil reason found in the XML is therefore kept on the
                        // building, where it satisfies the matching missing-value check and is
                        // written out again by ToXml.
                        czyWiata = element.GetBoolFromXml(ref czyWiata_nilReason, ref bledy);
                        break;
                    case "dataOddaniaDoUzytkowaniaBudynku":
                        dataOddaniaDoUzytkowaniaBudynku = element.GetDateTimeFromXml(ref dataOddaniaDoUzytkowaniaBudynku_nilReason, ref bledy);
                        break;
                    case "dataRozbiorkiBudynku":
                        dataRozbiorkiBudynku = element.GetDateTimeFromXml(ref dataRozbiorkiBudynku_nilReason, ref bledy);
                        break;
                    case "dataWyceny":
                        dataWyceny = element.GetDateTimeFromXml(ref dataWyceny_nilReason, ref bledy);
                        break;
                    case "geometria":
                        List<Blad> badl = new List<Blad>();
                        // When the geometria element carries a nil reason, its children are not
                        // read and geometria stays null. Check58 then accepts the absence, but
                        // Check5 still reports 49063 unless georeferencja is set.
                        geometria_nilReason = element.GetNilReasonAttributeFromXml(ref badl);
                        if (geometria_nilReason != null)
                        {
                            break;
                        }
                        // Only KST_PowierzchniaMultiPowierzchnia is accepted. A later one replaces
                        // an earlier one, and any other child name adds catalog error 49001.
                        foreach (XmlElement _element in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (_element.Name)
                            {
                                case "KST_PowierzchniaMultiPowierzchnia":
                                    geometria = new MultiSurface(_element, ref nilReason, ref bledy);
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
                                    // receives informacjaDotyczacaCzesciBudynku_nilReason by reference, so a nil reason met while reading
                                    // any part is shared by the whole list.
                                    informacjaDotyczacaCzesciBudynku.Add(new EGB_InfOCzesciBudynku(_element, ref informacjaDotyczacaCzesciBudynku_nilReason, ref bledy));
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49004), this, "EGB_Budynek", _element.Name));
                                    break;
                            }
                        }

                        // When no part has been read, the nil reason is taken from the element
                        // itself.
                        if (informacjaDotyczacaCzesciBudynku == null || informacjaDotyczacaCzesciBudynku.Count == 0)
                        {
                            informacjaDotyczacaCzesciBudynku_nilReason = element.GetNilReasonAttributeFromXml(ref bledy);
                        }

                        break;
                    case "liczbaLokaliOOkreslonejLiczbieIzb":
                        // Only EGB_LiczbaLokali is accepted, and a later one replaces an earlier
                        // one. Each one read receives the field's own nil reason by reference, and
                        // other child names add catalog error 49005.
                        foreach (XmlElement _element in element.ChildNodes.OfType<XmlElement>())
                        {
                            switch (_element.Name)
                            {
                                case "EGB_LiczbaLokali":
                                    liczbaLokaliOOkreslonejLiczbieIzb = new EGB_LiczbaLokali(_element, ref liczbaLokaliOOkreslonejLiczbieIzb_nilReason, ref bledy);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49005), this, "EGB_Budynek", _element.Name));
                                    break;
                            }
                        }

                        // The element's own nil-reason attribute is read only when no
                        // EGB_LiczbaLokali child produced an object, so a present value takes
                        // precedence over that attribute.
                        if (liczbaLokaliOOkreslonejLiczbieIzb == null)
                        {
                            liczbaLokaliOOkreslonejLiczbieIzb_nilReason = element.GetNilReasonAttributeFromXml(ref bledy);
                        }

                        break;
                    case "klasaWgPKOB":
                        // The attributes from here to wartoscBudynku are read with their own nil
                        // reason, so an XML nil is kept per attribute rather than lost in the
                        // scratch variable.
                        klasaWgPKOB = (EGB_KlasaWgPKOB?)element.GetEnumFromXml(ref klasaWgPKOB_nilReason, ref bledy);
                        break;
                    case "lacznaLiczbaIzbWBudynku":
                        lacznaLiczbaIzbWBudynku = element.GetIntFromXml(ref lacznaLiczbaIzbWBudynku_nilReason, ref bledy);
                        break;
                    case "liczbaKondygnacjiNadziemnych":
                        liczbaKondygnacjiNadziemnych = element.GetIntFromXml(ref liczbaKondygnacjiNadziemnych_nilReason, ref bledy);
                        break;
                    case "liczbaKondygnacjiPodziemnych":
                        liczbaKondygnacjiPodziemnych = element.GetIntFromXml(ref liczbaKondygnacjiPodziemnych_nilReason, ref bledy);
                        break;
                    case "liczbaUjawnionychSamodzielnychLokali":
                        liczbaUjawnionychSamodzielnychLokali = element.GetIntFromXml(ref liczbaUjawnionychSamodzielnychLokali_nilReason, ref bledy);
                        break;
                    case "materialScianZewn":
                        materialScianZewn = (EGB_MaterialScianZewnBudynku?)element.GetEnumFromXml(ref materialScianZewn_nilReason, ref bledy);
                        break;
                    case "numerRejestruZabytkow":
                        numerRejestruZabytkow = element.GetStringFromXml(ref numerRejestruZabytkow_nilReason, ref bledy);
                        break;
                    case "powZabudowy":
                        powZabudowy = new Area(element, ref powZabudowy_nilReason, ref bledy);
                        break;
                    case "przyczynaRozbiorkiBudynku":
                        przyczynaRozbiorkiBudynku = (EGB_PrzyczynaRozbiorki?)element.GetEnumFromXml(ref przyczynaRozbiorkiBudynku_nilReason, ref bledy);
                        break;
                    case "rokZakonczeniaBudowy":
                        rokZakonczeniaBudowy = element.GetIntFromXml(ref rokZakonczeniaBudowy_nilReason, ref bledy);
                        break;
                    case "stanUzytkowaniaBudynku":
                        stanUzytkowaniaBudynku = (EGB_StanUzytkowaniaBudynku?)element.GetEnumFromXml(ref stanUzytkowaniaBudynku_nilReason, ref bledy);
                        break;
                    case "stopienPewnosciUstaleniaDatyBudowy":
                        stopienPewnosciUstaleniaDatyBudowy = (EGB_ZrodloDatyBudowy?)element.GetEnumFromXml(ref stopienPewnosciUstaleniaDatyBudowy_nilReason, ref bledy);
                        break;
                    case "wartoscBudynku":
                        // The value is read as a double and converted to decimal?. A missing value
                        // stays null through the nullable cast, which leaves Check43 to decide
                        // whether the nil reason makes the absence acceptable.
                        wartoscBudynku = (decimal?)element.GetDoubleFromXml(ref wartoscBudynku_nilReason, ref bledy);
                        break;
                    //Asocjacje
                    case "adresBudynku":
                        // Associations are stored only as Relation objects built from the element,
                        // and repeated elements accumulate. The object lists AdresBudynku and
                        // DzialkaZabudowanaBudynkiem are not filled by this constructor.
                        // Migrate-mode ToXml writes these relations back, and Check70 validates
                        // them.
                        adresBudynku_relation.Add(new Relation(element, ref bledy));
                        break;
                    case "dzialkaZabudowanaBudynkiem":
                        dzialkaZabudowanaBudynkiem_relation.Add(new Relation(element, ref bledy));
                        break;
                    //Relacje
                    case "JRdlaBudynku":
                        // Unlike the address and dzialkaZabudowanaBudynkiem relations, which
                        // accumulate, a later JRdlaBudynku element replaces the stored relation,
                        // so only the last one survives.
                        jrDlaBudynku_relation = new Relation(element, ref bledy);
                        break;
                    default:
                        // Any name not handled above, and not in the skip list at the top of the
                        // loop, is reported with catalog error 49073 and the element name. The
                        // element is otherwise ignored.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49073), this, "EGB_Budynek", element.Name));
                        break;
                }
            }
        }

        #endregion Konstruktory

        #region ExceRuleReader

        /// <summary>
        /// Builds a fresh list on every call, so repeated calls do not pile up errors. The list
        /// starts with the base class errors, and then each Check method runs against the current
        /// field values. The methods only append, so the call order decides only the order of
        /// errors in the result. The xml flag is passed to nested checks, and in Check70 it chooses
        /// between relation lists and object lists.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // Errors from nested objects and relations come first, ahead of this building's own
            // rule errors.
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
            // Applies to powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali the same unit and
            // two-decimal tests that Check9, Check10, Check12 and Check13 apply to the other area
            // attributes.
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

        void CheckPowInBluesM2(bool xml, List<Blad> kolekcjaBledow)
        {
            // A present value must have two-decimal precision, or error 49033 is added. A null
            // area or a null Value skips this test.
            if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null)
            {
                if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Value != null)
                {
                    if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49033), this, "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Value.ToString()));
                    }
                }
            }
            // A present unit must be m2, or error 49074 is added. The error names the attribute
            // AtrybutAreaM2 rather than the field, and a null Uom passes.
            if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null)
            {
                if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Uom != null)
                {
                    if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49074), this, "AtrybutAreaM2", powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Uom.ToString()));
                    }
                }
            }
        }

        void Check1(List<Blad> kolekcjaBledow)
        {
            // A positive liczbaUjawnionychSamodzielnychLokali requires
            // lacznaPowUzytkowaLokaliWyodrebnionych, or error 49055 is added. For example, 3 with
            // no area gives 49055. A negative count triggers neither test in this method; Check33
            // reports it.
            if (liczbaUjawnionychSamodzielnychLokali != null)
            {
                if (liczbaUjawnionychSamodzielnychLokali > 0 && lacznaPowUzytkowaLokaliWyodrebnionych == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49055), this, "liczbaUjawnionychSamodzielnychLokali", "null"));
                }
            }

            // The opposite rule: when the count is 0 or null,
            // lacznaPowUzytkowaLokaliWyodrebnionych must be absent, or error 49056 is added. A
            // null count with an area of 85.00 therefore gives 49056.
            if (liczbaUjawnionychSamodzielnychLokali == 0 || liczbaUjawnionychSamodzielnychLokali == null)
            {
                if (lacznaPowUzytkowaLokaliWyodrebnionych != null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49056), this, "lacznaPowUzytkowaLokaliWyodrebnionych", lacznaPowUzytkowaLokaliWyodrebnionych.ToString()));

                }
            }
        }

        void Check2(List<Blad> kolekcjaBledow)
        {
            // wiekZakonczeniaPrzebudowy and rokZakonczeniaPrzebudowy may not both be set. Both
            // present gives 49061 whatever their values, and either one alone passes.
            if (wiekZakonczeniaPrzebudowy != null && rokZakonczeniaPrzebudowy != null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49061), this, "wiekZakonczeniaPrzebudowy", wiekZakonczeniaPrzebudowy.ToString()));
            }
        }

        void Check3(List<Blad> kolekcjaBledow)
        {
            // When both wiekZakonczeniaBudowy and rokZakonczeniaBudowy are null, the error depends
            // on statusBudynku: wBudowie or projektowany gives 49079. Setting either field, for
            // example rokZakonczeniaBudowy 1998, silences both tests in this method.
            if (wiekZakonczeniaBudowy == null && rokZakonczeniaBudowy == null && (statusBudynku == EGB_StatusBudynku.wBudowie || statusBudynku == EGB_StatusBudynku.projektowany))
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49079), this, "wiekZakonczeniaBudowy", "null"));
            }


            // Any other non-null status gives 49080 instead. A null status gives nothing here,
            // because the explicit status != null excludes it; Check62 reports the null status.
            if (wiekZakonczeniaBudowy == null && rokZakonczeniaBudowy == null && statusBudynku != null && statusBudynku != EGB_StatusBudynku.wBudowie && statusBudynku != EGB_StatusBudynku.projektowany)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49080), this, "wiekZakonczeniaBudowy", "null"));
            }
        }
        void Check4(List<Blad> kolekcjaBledow)
        {
            // Each entry must contain, somewhere in it, a run of non-space characters, a slash,
            // digits, a slash and one digit. The pattern is not anchored, so extra text around
            // such a match is accepted. "AB1C/00012345/6" passes, and "AB1C00012345" gives 49064
            // for that entry alone.
            foreach (string elem in numerElektronicznejKW)
            {
                if (!Regex.IsMatch(elem, @"([^\s]+\/\d+\/\d)"))
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49064), this, "numerElektronicznejKW", elem));

                }
            }
        }
        void Check5(List<Blad> kolekcjaBledow)
        {
            // Exactly one of geometria and georeferencja must be present. Both present gives 49062
            // with both values listed, and neither gives 49063 with an empty value list. Geom
            // relies on the same choice and prefers geometria.
            if (geometria != null && georeferencja != null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49062), this, new List<string>() { "geometria", "georeferencja" }, new List<string>() { "geometria: " + geometria.ToString(), "georeferencja: " + georeferencja.ToString() }));
            }
            else if (geometria == null && georeferencja == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49063), this, new List<string>() { "geometria", "georeferencja" }, new List<string>() { }));
            }
        }

        void Check6(List<Blad> kolekcjaBledow)
        {
            if (dataOddaniaDoUzytkowaniaBudynku != null)
            {
                // A dataOddaniaDoUzytkowaniaBudynku strictly later than 1966-01-01 requires
                // lacznaLiczbaIzbWBudynku, or error 49059 is added. The comparison includes the
                // time of day: 1966-01-01 00:00 raises nothing, while 1966-01-01 12:00 or
                // 1966-01-02 does. A null date skips the rule.
                if (dataOddaniaDoUzytkowaniaBudynku > DateTime.Parse("1966-01-01") && lacznaLiczbaIzbWBudynku == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49059), this, "lacznaLiczbaIzbWBudynku", "null"));
                }
            }
        }

        void Check7(List<Blad> kolekcjaBledow)
        {
            if (dataOddaniaDoUzytkowaniaBudynku != null)
            {
                // The same date threshold as Check6, here requiring stanUzytkowaniaBudynku, or
                // error 49058 is added. The two methods are independent, so a late date with both
                // values missing gives two errors.
                if (dataOddaniaDoUzytkowaniaBudynku > DateTime.Parse("1966-01-01") && stanUzytkowaniaBudynku == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49058), this, "stanUzytkowaniaBudynku", "null"));
                }
            }
        }

        void Check8(List<Blad> kolekcjaBledow)
        {

            // At least one of powierzchniaUzytkowaBudynkuZObmiarow and
            // powierzchniaUzytkowaBudynkuWgProjektuBudowlanego must be present. Missing both gives
            // 49057 with "-" as the attribute name.
            if (powierzchniaUzytkowaBudynkuZObmiarow == null && powierzchniaUzytkowaBudynkuWgProjektuBudowlanego == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49057), this, "-", "null"));
            }

        }
        void Check9(List<Blad> kolekcjaBledow)
        {
            // lacznaPowUzytkowaLokaliWyodrebnionych must use m2, or error 49053 is added. A null
            // area or a null Uom skips the unit test, so an area with no unit passes it.
            if (lacznaPowUzytkowaLokaliWyodrebnionych != null)
            {
                if (lacznaPowUzytkowaLokaliWyodrebnionych.Uom != null)
                {
                    if (lacznaPowUzytkowaLokaliWyodrebnionych.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49053), this, "lacznaPowUzytkowaLokaliWyodrebnionych", lacznaPowUzytkowaLokaliWyodrebnionych.Uom.ToString()));
                    }
                }
            }

            // When the area has a value, its precision must be two decimals, or error 49054 is
            // added. The unit test and the precision test are separate, so one area can produce
            // both errors.
            if (lacznaPowUzytkowaLokaliWyodrebnionych != null)
            {
                if (lacznaPowUzytkowaLokaliWyodrebnionych.Value != null)
                {
                    if (lacznaPowUzytkowaLokaliWyodrebnionych.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49054), this, "lacznaPowUzytkowaLokaliWyodrebnionych", lacznaPowUzytkowaLokaliWyodrebnionych.ToString()));
                    }
                }
            }

        }

        void Check10(List<Blad> kolekcjaBledow)
        {
            // Same pair of tests for lacznaPowUzytkLokaliNiewyodrebnionych: a non-m2 unit gives
            // 49048, and a value without two-decimal precision gives 49049. A null area skips
            // both.
            if (lacznaPowUzytkLokaliNiewyodrebnionych != null)
            {
                if (lacznaPowUzytkLokaliNiewyodrebnionych.Uom != null)
                {
                    if (lacznaPowUzytkLokaliNiewyodrebnionych.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49048), this, "lacznaPowUzytkLokaliNiewyodrebnionych", lacznaPowUzytkLokaliNiewyodrebnionych.Uom.ToString()));
                    }
                }
            }

            if (lacznaPowUzytkLokaliNiewyodrebnionych != null)
            {
                if (lacznaPowUzytkLokaliNiewyodrebnionych.Value != null)
                {
                    if (lacznaPowUzytkLokaliNiewyodrebnionych.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49049), this, "lacznaPowUzytkLokaliNiewyodrebnionych", lacznaPowUzytkLokaliNiewyodrebnionych.ToString()));
                    }
                }
            }
        }

        void Check11(List<Blad> kolekcjaBledow)
        {
            // Runs only when all three areas and their Values are present. If any one is missing,
            // the relation is not tested at all.
            if (lacznaPowUzytkowaLokaliWyodrebnionych != null && lacznaPowUzytkLokaliNiewyodrebnionych != null && powierzchniaUzytkowaBudynkuZObmiarow != null)
            {
                if (lacznaPowUzytkowaLokaliWyodrebnionych.Value != null && lacznaPowUzytkLokaliNiewyodrebnionych.Value != null && powierzchniaUzytkowaBudynkuZObmiarow.Value != null)
                {
                    // lacznaPowUzytkLokaliNiewyodrebnionych must equal
                    // powierzchniaUzytkowaBudynkuZObmiarow minus
                    // lacznaPowUzytkowaLokaliWyodrebnionych, computed in double and rounded to two
                    // decimals. For 120.50 − 80.25 = 40.25, a stored 40.25 passes and 40.20 gives
                    // 49050.
                    if (lacznaPowUzytkLokaliNiewyodrebnionych.Value != Math.Round(((double)powierzchniaUzytkowaBudynkuZObmiarow.Value - (double)lacznaPowUzytkowaLokaliWyodrebnionych.Value), 2))
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49050), this, new List<string>() { "lacznaPowUzytkLokaliNiewyodrebnionych", "powierzchniaUzytkowaBudynkuZObmiarow" }, new List<string>() { "lacznaPowUzytkLokaliNiewyodrebnionych: " + lacznaPowUzytkLokaliNiewyodrebnionych.ToString(), "powierzchniaUzytkowaBudynkuZObmiarow: " + powierzchniaUzytkowaBudynkuZObmiarow.ToString() }));

                    }
                }
            }
            // Then the same count rule as Check1, for lacznaPowUzytkLokaliNiewyodrebnionych: a
            // positive liczbaUjawnionychSamodzielnychLokali requires it (49051), and a count of 0
            // or null forbids it (49052).
            if (liczbaUjawnionychSamodzielnychLokali != null)
            {
                if (liczbaUjawnionychSamodzielnychLokali > 0 && lacznaPowUzytkLokaliNiewyodrebnionych == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49051), this, "lacznaPowUzytkLokaliNiewyodrebnionych", "null"));
                }
            }

            if (liczbaUjawnionychSamodzielnychLokali == 0 || liczbaUjawnionychSamodzielnychLokali == null)
            {
                if (lacznaPowUzytkLokaliNiewyodrebnionych != null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49052), this, "lacznaPowUzytkLokaliNiewyodrebnionych", lacznaPowUzytkLokaliNiewyodrebnionych.ToString()));
                }
            }
        }

        void Check12(List<Blad> kolekcjaBledow)
        {
            // powierzchniaUzytkowaBudynkuZObmiarow must use m2 (49046) and, when it has a value,
            // two-decimal precision (49047). Each test is skipped when the part it reads is null.
            if (powierzchniaUzytkowaBudynkuZObmiarow != null)
            {
                if (powierzchniaUzytkowaBudynkuZObmiarow.Uom != null)
                {
                    if (powierzchniaUzytkowaBudynkuZObmiarow.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49046), this, "powierzchniaUzytkowaBudynkuZObmiarow", powierzchniaUzytkowaBudynkuZObmiarow.Uom.ToString()));
                    }
                }
            }

            if (powierzchniaUzytkowaBudynkuZObmiarow != null)
            {
                if (powierzchniaUzytkowaBudynkuZObmiarow.Value != null)
                {
                    if (powierzchniaUzytkowaBudynkuZObmiarow.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49047), this, "powierzchniaUzytkowaBudynkuZObmiarow", powierzchniaUzytkowaBudynkuZObmiarow.ToString()));
                    }
                }
            }
        }

        void Check13(List<Blad> kolekcjaBledow)
        {
            // Same unit and precision tests for powierzchniaUzytkowaBudynkuWgProjektuBudowlanego,
            // with codes 49044 and 49045.
            if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego != null)
            {
                if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.Uom != null)
                {
                    if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49044), this, "powierzchniaUzytkowaBudynkuWgProjektuBudowlanego", powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.Uom.ToString()));
                    }
                }
            }

            if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego != null)
            {
                if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.Value != null)
                {
                    if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.Precyzja != Precyzja.dwaMiejscaPoPrzecinku)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49045), this, "powierzchniaUzytkowaBudynkuWgProjektuBudowlanego", powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.ToString()));
                    }
                }
            }
        }
        void Check14(List<Blad> kolekcjaBledow)
        {
            // powZabudowy must use m2, or error 49042 is added. A null area or unit skips this
            // test.
            if (powZabudowy != null)
            {
                if (powZabudowy.Uom != null)
                {
                    if (powZabudowy.Uom != UOM.m2)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49042), this, "powZabudowy", powZabudowy.Uom.ToString()));
                    }
                }
            }

            // Unlike the other area attributes, powZabudowy must have whole-number precision
            // (calkowita), so a two-decimal value gives 49043.
            if (powZabudowy != null)
            {
                if (powZabudowy.Value != null)
                {
                    if (powZabudowy.Precyzja != Precyzja.calkowita)
                    {
                        kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49043), this, "powZabudowy", powZabudowy.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Because dataWyceny is already non-null inside this block, the rule reduces to this: a valuation
        /// date requires a building value.
        /// </summary>
        void Check15(List<Blad> kolekcjaBledow)
        {
            // A null dataWyceny skips the whole rule, so a wartoscBudynku without a dataWyceny is
            // never reported by this method.
            if (dataWyceny != null)
            {
                if (wartoscBudynku == null || (wartoscBudynku != null && dataWyceny == null))
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49041), this, new List<string>() { "dataWyceny", "wartoscBudynku" }, new List<string>() { "dataWyceny: " + dataWyceny.ToString(), "wartoscBudynku: " + wartoscBudynku.ToString() }));
                }
            }
        }

        void Check17(List<Blad> kolekcjaBledow)
        {
            if (rokZakonczeniaBudowy != null)
            {
                // Requires a positive four-digit number. 999 and 10000 give 49036, and 2015
                // passes. The <= 0 test is what catches -123, whose text "-123" would otherwise
                // pass the length test.
                if (rokZakonczeniaBudowy <= 0 || rokZakonczeniaBudowy.ToString().Length != 4)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49036), this, "rokZakonczeniaBudowy", rokZakonczeniaBudowy.ToString()));
                }
            }
        }

        void Check19(List<Blad> kolekcjaBledow)
        {
            if (rokZakonczeniaPrzebudowy != null)
            {
                // Same four-digit rule for rokZakonczeniaPrzebudowy, with code 49037. A null value
                // is accepted, because this attribute has no missing-value check.
                if (rokZakonczeniaPrzebudowy <= 0 || rokZakonczeniaPrzebudowy.ToString().Length != 4)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49037), this, "rokZakonczeniaPrzebudowy", rokZakonczeniaPrzebudowy.ToString()));
                }
            }
        }

        void Check20(List<Blad> kolekcjaBledow)
        {
            if (wiekZakonczeniaBudowy != null)
            {
                // The century must lie in the range 1–10.
                if (wiekZakonczeniaBudowy < 1 || wiekZakonczeniaBudowy > 10)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49038), this, "wiekZakonczeniaBudowy", wiekZakonczeniaBudowy.ToString()));
                }
            }
        }

        void Check22(List<Blad> kolekcjaBledow)
        {
            if (wiekZakonczeniaPrzebudowy != null)
            {
                // The same 1–10 range rule for the century of reconstruction.
                if (wiekZakonczeniaPrzebudowy < 1 || wiekZakonczeniaPrzebudowy > 10)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49039), this, "wiekZakonczeniaPrzebudowy", wiekZakonczeniaPrzebudowy.ToString()));
                }
            }
        }

        void Check23(List<Blad> kolekcjaBledow)
        {
            if (wartoscBudynku != null)
            {
                // Zero counts as invalid, so 0 and -5 both give 49040. A null value is left to
                // Check43.
                if (wartoscBudynku <= 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49040), this, "wartoscBudynku", wartoscBudynku.ToString()));
                }
            }
        }

        void Check32(List<Blad> kolekcjaBledow)
        {
            // Same count rule as Check1 for powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali:
            // required when liczbaUjawnionychSamodzielnychLokali is positive (49034), and
            // forbidden when it is 0 or null (49035).
            if (liczbaUjawnionychSamodzielnychLokali != null)
            {
                if (liczbaUjawnionychSamodzielnychLokali > 0 && powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali == null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49034), this, "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", "null"));
                }
            }

            if (liczbaUjawnionychSamodzielnychLokali == 0 || liczbaUjawnionychSamodzielnychLokali == null)
            {
                if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49035), this, "powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.ToString()));
                }
            }
        }


        void Check33(List<Blad> kolekcjaBledow)
        {
            if (liczbaUjawnionychSamodzielnychLokali != null)
            {
                // Zero is allowed, and only negative values give 49077. A null value is left to
                // Check53.
                if (liczbaUjawnionychSamodzielnychLokali < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49077), this, "liczbaUjawnionychSamodzielnychLokali", liczbaUjawnionychSamodzielnychLokali.ToString()));
                }
            }
        }

        void Check34(List<Blad> kolekcjaBledow)
        {
            if (liczbaKondygnacjiPodziemnych != null)
            {
                // Zero is allowed. Check35 uses the same code 49076, so only the attribute name
                // tells the two apart.
                if (liczbaKondygnacjiPodziemnych < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49076), this, "liczbaKondygnacjiPodziemnych", liczbaKondygnacjiPodziemnych.ToString()));
                }
            }
        }

        void Check35(List<Blad> kolekcjaBledow)
        {
            if (liczbaKondygnacjiNadziemnych != null)
            {
                // Shares code 49076 with Check34. A negative value gives the error, and zero
                // passes.
                if (liczbaKondygnacjiNadziemnych < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49076), this, "liczbaKondygnacjiNadziemnych", liczbaKondygnacjiNadziemnych.ToString()));
                }
            }
        }

        void Check36(List<Blad> kolekcjaBledow)
        {
            if (lacznaLiczbaIzbWBudynku != null)
            {
                // Zero is allowed, and negative values give 49075. A null value is left alone
                // here.
                if (lacznaLiczbaIzbWBudynku < 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49075), this, "lacznaLiczbaIzbWBudynku", lacznaLiczbaIzbWBudynku.ToString()));
                }
            }
        }

        void Check37(List<Blad> kolekcjaBledow)
        {
            if (numerRejestruZabytkow != null)
            {
                // Only the empty string is reported (49032), with "0" as the value text. Null is
                // handled by Check51, and whitespace-only text passes.
                if (numerRejestruZabytkow == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49032), this, "numerRejestruZabytkow", "0"));
                }
            }
        }

        void Check38(List<Blad> kolekcjaBledow)
        {
            foreach (string elem in numerKW)
            {
                // Each empty entry is reported separately, so two empty numbers give two 49031
                // errors. A null entry is not equal to "" and passes.
                if (elem == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49031), this, "numerKW", "0"));
                }
            }
        }
        void Check39(List<Blad> kolekcjaBledow)
        {
            foreach (string elem in numerElektronicznejKW)
            {
                // Same per-entry empty test for numerElektronicznejKW, with code 49030. Check4
                // additionally tests the format of each entry.
                if (elem == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49030), this, "numerElektronicznejKW", "0"));
                }
            }
        }

        void Check40(List<Blad> kolekcjaBledow)
        {
            if (dodatkoweInformacje != null)
            {
                // dodatkoweInformacje may be absent, but if present it may not be the empty string
                // (49029).
                if (dodatkoweInformacje == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49029), this, "dodatkoweInformacje", "0"));
                }
            }
        }

        void Check42(List<Blad> kolekcjaBledow)
        {
            if (idBudynku != null)
            {
                // An empty id gives 49028, and a null id is left to Check64. With an empty id the
                // IdBudynku setter has already set nrBudynku to 0.
                if (idBudynku == "")
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49028), this, "idBudynku", "0"));
                }
            }
        }

        void Check43(List<Blad> kolekcjaBledow)
        {
            // This is the missing-value rule also used by the checks up to Check60: the attribute
            // is reported only when both the value and its nil reason are null, so an explicit nil
            // reason satisfies it. Codes run downward from 49027 here to 49012 in Check60.
            if (wartoscBudynku == null && wartoscBudynku_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49027), this, "wartoscBudynku", "null"));
            }
        }

        void Check46(List<Blad> kolekcjaBledow)
        {
            if (stopienPewnosciUstaleniaDatyBudowy == null && stopienPewnosciUstaleniaDatyBudowy_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49026), this, "stopienPewnosciUstaleniaDatyBudowy", "null"));
            }
        }

        void Check47(List<Blad> kolekcjaBledow)
        {
            if (stanUzytkowaniaBudynku == null && stanUzytkowaniaBudynku_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49025), this, "stanUzytkowaniaBudynku", "null"));
            }
        }

        void Check48(List<Blad> kolekcjaBledow)
        {
            // A nil reason for rokZakonczeniaBudowy passes here, but Check3 looks only at the
            // values, so it may still report 49079 or 49080 for the same record.
            if (rokZakonczeniaBudowy == null && rokZakonczeniaBudowy_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49024), this, "rokZakonczeniaBudowy", "null"));
            }
        }

        void Check49(List<Blad> kolekcjaBledow)
        {
            // Applies regardless of statusBudynku and dataRozbiorkiBudynku. Either a value or a
            // nil reason is needed.
            if (przyczynaRozbiorkiBudynku == null && przyczynaRozbiorkiBudynku_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49023), this, "przyczynaRozbiorkiBudynku", "null"));
            }
        }

        void Check50(List<Blad> kolekcjaBledow)
        {
            // A nil reason for powZabudowy passes here and also skips Check14, which tests only a
            // non-null area.
            if (powZabudowy == null && powZabudowy_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49022), this, "powZabudowy", "null"));
            }
        }

        void Check51(List<Blad> kolekcjaBledow)
        {
            if (numerRejestruZabytkow == null && numerRejestruZabytkow_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49021), this, "numerRejestruZabytkow", "null"));
            }
        }

        void Check52(List<Blad> kolekcjaBledow)
        {
            if (materialScianZewn == null && materialScianZewn_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49020), this, "materialScianZewn", "null"));
            }
        }

        void Check53(List<Blad> kolekcjaBledow)
        {
            if (liczbaUjawnionychSamodzielnychLokali == null && liczbaUjawnionychSamodzielnychLokali_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49019), this, "liczbaUjawnionychSamodzielnychLokali", "null"));
            }
        }

        void Check54(List<Blad> kolekcjaBledow)
        {
            if (liczbaKondygnacjiPodziemnych == null && liczbaKondygnacjiPodziemnych_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49018), this, "liczbaKondygnacjiPodziemnych", "null"));
            }
        }

        void Check55(List<Blad> kolekcjaBledow)
        {
            if (liczbaKondygnacjiNadziemnych == null && liczbaKondygnacjiNadziemnych_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49017), this, "liczbaKondygnacjiNadziemnych", "null"));
            }
        }

        void Check56(List<Blad> kolekcjaBledow)
        {
            if (klasaWgPKOB == null && klasaWgPKOB_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49016), this, "klasaWgPKOB", "null"));
            }
        }

        void Check57(List<Blad> kolekcjaBledow)
        {
            if (glownaFunkcjaBudynku == null && glownaFunkcjaBudynku_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49015), this, "glownaFunkcjaBudynku", "null"));
            }
        }

        void Check58(List<Blad> kolekcjaBledow)
        {
            // A nil reason for geometria passes here. Check5 still requires georeferencja in that
            // case.
            if (geometria == null && geometria_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49014), this, "geometria", "null"));
            }
        }

        void Check59(List<Blad> kolekcjaBledow)
        {
            if (dataWyceny == null && dataWyceny_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49013), this, "dataWyceny", "null"));
            }
        }

        void Check60(List<Blad> kolekcjaBledow)
        {
            if (dataRozbiorkiBudynku == null && dataRozbiorkiBudynku_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49012), this, "dataRozbiorkiBudynku", "null"));
            }
        }

        void Check62(List<Blad> kolekcjaBledow)
        {
            // statusBudynku, rodzajWgKST (Check63) and idBudynku (Check64) have no nil-reason
            // companion, so a null value is always reported, with brak_danych as the value text.
            if (statusBudynku == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49008), this, "statusBudynku", "brak_danych"));
            }
        }

        void Check63(List<Blad> kolekcjaBledow)
        {
            if (rodzajWgKST == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49007), this, "rodzajWgKST", "brak_danych"));
            }
        }

        void Check64(List<Blad> kolekcjaBledow)
        {
            if (idBudynku == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49006), this, "idBudynku", "brak_danych"));
            }
        }

        void Check67(List<Blad> kolekcjaBledow)
        {
            // Reads through the public properties rather than the fields. Both return the same
            // fields, so the result is the same as in the other missing-value checks.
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
            if (czyWiata == null && czyWiata_nilReason == null)
            {
                kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49010), this, "czyWiata", "null"));
            }
        }

        void Check69(bool xml, List<Blad> kolekcjaBledow)
        {
            // Collects the nested errors of each component object that is present, passing the xml
            // flag through. An absent component adds nothing here; the missing-value checks report
            // absence separately.
            if (geometria != null)
            {
                kolekcjaBledow.AddRange(geometria.CheckConstraints(xml));
            }
            if (georeferencja != null)
            {
                kolekcjaBledow.AddRange(georeferencja.CheckConstraints(xml));
            }
            if (lacznaPowUzytkLokaliNiewyodrebnionych != null)
            {
                kolekcjaBledow.AddRange(lacznaPowUzytkLokaliNiewyodrebnionych.CheckConstraints(xml));
            }
            if (lacznaPowUzytkowaLokaliWyodrebnionych != null)
            {
                kolekcjaBledow.AddRange(lacznaPowUzytkowaLokaliWyodrebnionych.CheckConstraints(xml));
            }
            if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego != null)
            {
                kolekcjaBledow.AddRange(powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.CheckConstraints(xml));
            }
            if (powierzchniaUzytkowaBudynkuZObmiarow != null)
            {
                kolekcjaBledow.AddRange(powierzchniaUzytkowaBudynkuZObmiarow.CheckConstraints(xml));
            }
            if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null)
            {
                kolekcjaBledow.AddRange(powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.CheckConstraints(xml));
            }
            if (liczbaLokaliOOkreslonejLiczbieIzb != null)
            {
                kolekcjaBledow.AddRange(liczbaLokaliOOkreslonejLiczbieIzb.CheckConstraints(xml));
            }
            if (powZabudowy != null)
            {
                kolekcjaBledow.AddRange(powZabudowy.CheckConstraints(xml));
            }
            if (jrDlaBudynku_relation != null)
            {
                kolekcjaBledow.AddRange(jrDlaBudynku_relation.CheckConstraints(xml));
            }
            // Each part's errors are added in list order. The null test is needed because the
            // object constructor stores this list as given.
            if (informacjaDotyczacaCzesciBudynku != null)
            {
                foreach (EGB_InfOCzesciBudynku budynek in informacjaDotyczacaCzesciBudynku)
                {
                    kolekcjaBledow.AddRange(budynek.CheckConstraints(xml));
                }
            }
        }

        void Check70(bool xml, List<Blad> kolekcjaBledow)
        {
            // Each stored address and dzialkaZabudowanaBudynkiem relation validates itself first.
            // After the XML constructor these lists hold one entry per element read.
            if (adresBudynku_relation != null)
            {
                foreach (Relation adres in adresBudynku_relation)
                {
                    kolekcjaBledow.AddRange(adres.CheckConstraints(xml));
                }
            }

            if (dzialkaZabudowanaBudynkiem_relation != null)
            {
                foreach (Relation dzialka in dzialkaZabudowanaBudynkiem_relation)
                {
                    kolekcjaBledow.AddRange(dzialka.CheckConstraints(xml));
                }
            }
            // In xml mode the requirement reads the relation list, because the XML constructor
            // fills only that list; otherwise it reads the object list. Either way an empty list
            // gives 49009, and addresses have no such minimum.
            if (xml)
            {
                if (dzialkaZabudowanaBudynkiem_relation.Count == 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49009), this, "dzialkaZabudowanaBudynkiem_relation", "null"));
                }
            }
            else
            {
                if (dzialkaZabudowanaBudynkiem.Count == 0)
                {
                    kolekcjaBledow.Add(new Blad(KatalogBledow.BladKatalogowy(49009), this, "dzialkaZabudowanaBudynkiem", "null"));
                }
            }
        }

        #endregion ExceRuleReader

        #region IEgib
        /// <summary>
        /// Writes the building into the element built by the base class. The output element order
        /// follows the order of the AppendXmlElement calls, so moving a call changes the output.
        /// migrateMode chooses the link source: object Ids when false, stored relation hrefs when
        /// true.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement basicElement = base.ToXml(xmlDocument, migrateMode);
            // Extends the first EGB_Budynek element inside the base result. RenameNode returns the
            // node that every later call appends to, while the caller receives basicElement.
            XmlElement budynekElement = (XmlElement)basicElement.GetElementsByTagName("EGB_Budynek")[0];
            budynekElement = budynekElement.RenameNode(null, "EGB_Budynek");

            // idBudynku, statusBudynku and rodzajWgKST are appended without a null test, unlike
            // the optional attributes further down, which are skipped when null.
            budynekElement.AppendXmlElement("idBudynku", idBudynku);
            budynekElement.AppendXmlElement("statusBudynku", statusBudynku);

            // One element is written per list entry, in list order, so repeated numbers round-trip
            // through the XML constructor, which appends them in the same order.
            if (numerKW != null)
            {
                foreach (string elem in numerKW)
                {
                    budynekElement.AppendXmlElement("numerKW", elem);
                }
            }

            if (numerElektronicznejKW != null)
            {
                foreach (string elem in numerElektronicznejKW)
                {
                    budynekElement.AppendXmlElement("numerElektronicznejKW", elem);
                }
            }

            budynekElement.AppendXmlElement("rodzajWgKST", rodzajWgKST);

            // Each area is written with its unit as a uom attribute. The surrounding null test
            // matters because the unit is read from the area object itself.
            if (lacznaPowUzytkLokaliNiewyodrebnionych != null)
            {
                budynekElement.AppendXmlElement("lacznaPowUzytkLokaliNiewyodrebnionych", lacznaPowUzytkLokaliNiewyodrebnionych, "uom", lacznaPowUzytkLokaliNiewyodrebnionych.Uom.ToString());
            }

            if (lacznaPowUzytkowaLokaliWyodrebnionych != null)
            {
                budynekElement.AppendXmlElement("lacznaPowUzytkowaLokaliWyodrebnionych", lacznaPowUzytkowaLokaliWyodrebnionych, "uom", lacznaPowUzytkowaLokaliWyodrebnionych.Uom.ToString());
            }

            if (powierzchniaUzytkowaBudynkuZObmiarow != null)
            {
                budynekElement.AppendXmlElement("powierzchniaUzytkowaBudynkuZObmiarow", powierzchniaUzytkowaBudynkuZObmiarow, "uom", powierzchniaUzytkowaBudynkuZObmiarow.Uom.ToString());
            }

            if (powierzchniaUzytkowaBudynkuWgProjektuBudowlanego != null)
            {
                budynekElement.AppendXmlElement("powierzchniaUzytkowaBudynkuWgProjektuBudowlanego", powierzchniaUzytkowaBudynkuWgProjektuBudowlanego, "uom", powierzchniaUzytkowaBudynkuWgProjektuBudowlanego.Uom.ToString());
            }

            if (powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali != null)
            {
                budynekElement.AppendXmlElement("powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali", powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali, "uom", powierzchniaUzytkowaPomieszczenPrzynaleznychDoLokali.Uom.ToString());
            }

            // These optional attributes have no nil reason, so each is written only when it has a
            // value.
            if (dodatkoweInformacje != null)
            {
                budynekElement.AppendXmlElement("dodatkoweInformacje", dodatkoweInformacje);
            }

            if (rokZakonczeniaPrzebudowy != null)
            {
                budynekElement.AppendXmlElement("rokZakonczeniaPrzebudowy", rokZakonczeniaPrzebudowy);
            }
            if (wiekZakonczeniaBudowy != null)
            {
                budynekElement.AppendXmlElement("wiekZakonczeniaBudowy", wiekZakonczeniaBudowy);
            }
            if (wiekZakonczeniaPrzebudowy != null)
            {
                budynekElement.AppendXmlElement("wiekZakonczeniaPrzebudowy", wiekZakonczeniaPrzebudowy);
            }
            if (zakresPrzebudowy != null)
            {
                budynekElement.AppendXmlElement("wlasciwoscrzeczowa", zakresPrzebudowy);
            }
            if (stopienPewnosciUstaleniaDatyPrzebudowy != null)
            {
                budynekElement.AppendXmlElement("stopienPewnosciUstaleniaDatyPrzebudowy", stopienPewnosciUstaleniaDatyPrzebudowy);
            }
            if (georeferencja != null)
            {
                budynekElement.AppendXmlElement("georeferencja", georeferencja);
            }

            // Null entries are filtered out before the non-nullable loop variable takes each
            // value, and each function is written as its text from GetValue(), matching the
            // by-value read in the XML constructor.
            if (innaFunkcjaBudynku != null)
            {
                foreach (EGB_FunkcjaBudynku funkcjaBudynku in innaFunkcjaBudynku.Where(f => f != null))
                {
                    budynekElement.AppendXmlElement("innaFunkcjaBudynku", funkcjaBudynku.GetValue());
                }
            }

            if (budynekGotowyNaSzybkiInternet != null)
            {
                budynekElement.AppendXmlElement("budynekGotowyNaSzybkiInternet", budynekGotowyNaSzybkiInternet);
            }
            // From here on each attribute is passed together with its nil-reason field, keeping
            // the pairing the XML constructor built on reading.
            budynekElement.AppendXmlElement("geometria", geometria, nilReason: geometria_nilReason);
            budynekElement.AppendXmlElement("klasaWgPKOB", klasaWgPKOB, nilReason: klasaWgPKOB_nilReason);
            budynekElement.AppendXmlElement("glownaFunkcjaBudynku", glownaFunkcjaBudynku.GetValue(), nilReason: glownaFunkcjaBudynku_nilReason);
            // Dates are passed through Krotka() before writing, and the same is done for
            // dataOddaniaDoUzytkowaniaBudynku and dataRozbiorkiBudynku below.
            budynekElement.AppendXmlElement("dataWyceny", dataWyceny.Krotka(), nilReason: dataWyceny_nilReason);
            budynekElement.AppendXmlElement("liczbaKondygnacjiNadziemnych", liczbaKondygnacjiNadziemnych, nilReason: liczbaKondygnacjiNadziemnych_nilReason);
            budynekElement.AppendXmlElement("liczbaKondygnacjiPodziemnych", liczbaKondygnacjiPodziemnych, nilReason: liczbaKondygnacjiPodziemnych_nilReason);
            budynekElement.AppendXmlElement("liczbaUjawnionychSamodzielnychLokali", liczbaUjawnionychSamodzielnychLokali, nilReason: liczbaUjawnionychSamodzielnychLokali_nilReason);
            budynekElement.AppendXmlElement("materialScianZewn", materialScianZewn, nilReason: materialScianZewn_nilReason);
            budynekElement.AppendXmlElement("numerRejestruZabytkow", numerRejestruZabytkow, nilReason: numerRejestruZabytkow_nilReason);

            // A nullable UOM without a value gives an empty string from ToString(), so a null
            // powZabudowy passes "" as the uom text instead of throwing.
            UOM? powZabudowyUom = null;
            if (powZabudowy != null)
            {
                powZabudowyUom = powZabudowy.Uom;
            }

            budynekElement.AppendXmlElement("powZabudowy", powZabudowy, "uom", powZabudowyUom.ToString(), nilReason: powZabudowy_nilReason);
            budynekElement.AppendXmlElement("rokZakonczeniaBudowy", rokZakonczeniaBudowy, nilReason: rokZakonczeniaBudowy_nilReason);
            budynekElement.AppendXmlElement("wartoscBudynku", wartoscBudynku, nilReason: wartoscBudynku_nilReason);
            budynekElement.AppendXmlElement("stopienPewnosciUstaleniaDatyBudowy", stopienPewnosciUstaleniaDatyBudowy, nilReason: stopienPewnosciUstaleniaDatyBudowy_nilReason);
            budynekElement.AppendXmlElement("stanUzytkowaniaBudynku", stanUzytkowaniaBudynku, nilReason: stanUzytkowaniaBudynku_nilReason);
            budynekElement.AppendXmlElement("dataOddaniaDoUzytkowaniaBudynku", dataOddaniaDoUzytkowaniaBudynku.Krotka(), nilReason: dataOddaniaDoUzytkowaniaBudynku_nilReason);
            budynekElement.AppendXmlElement("dataRozbiorkiBudynku", dataRozbiorkiBudynku.Krotka(), nilReason: dataRozbiorkiBudynku_nilReason);
            budynekElement.AppendXmlElement("przyczynaRozbiorkiBudynku", przyczynaRozbiorkiBudynku, nilReason: przyczynaRozbiorkiBudynku_nilReason);
            // Each part gets its own element carrying informacjaDotyczacaCzesciBudynku_nilReason. When the list is empty, a single
            // element with only the nil reason is written, if there is one.
            if (informacjaDotyczacaCzesciBudynku != null && InformacjaDotyczacaCzesciBudynku.Count > 0)
            {
                foreach (EGB_InfOCzesciBudynku infOCzesciBudynku in informacjaDotyczacaCzesciBudynku)
                {
                    budynekElement.AppendXmlElement("informacjaDotyczacaCzesciBudynku", infOCzesciBudynku, nilReason: informacjaDotyczacaCzesciBudynku_nilReason);
                }
            }
            else if (informacjaDotyczacaCzesciBudynku_nilReason != null)
            {
                budynekElement.AppendXmlElement("informacjaDotyczacaCzesciBudynku", nilReason: informacjaDotyczacaCzesciBudynku_nilReason);
            }
            // Written only when there is a value or a nil reason, so a building with neither gets
            // no liczbaLokaliOOkreslonejLiczbieIzb element. lacznaLiczbaIzbWBudynku below follows
            // the same rule.
            if (liczbaLokaliOOkreslonejLiczbieIzb != null || liczbaLokaliOOkreslonejLiczbieIzb_nilReason != null)
            {
                budynekElement.AppendXmlElement("liczbaLokaliOOkreslonejLiczbieIzb", liczbaLokaliOOkreslonejLiczbieIzb, nilReason: liczbaLokaliOOkreslonejLiczbieIzb_nilReason);
            }

            if (lacznaLiczbaIzbWBudynku != null || lacznaLiczbaIzbWBudynku_nilReason != null)
            {
                budynekElement.AppendXmlElement("lacznaLiczbaIzbWBudynku", lacznaLiczbaIzbWBudynku, nilReason: lacznaLiczbaIzbWBudynku_nilReason);
            }

            // czyWiata is appended without a presence test, together with its nil reason.
            budynekElement.AppendXmlElement("czyWiata", czyWiata, nilReason: czyWiata_nilReason);

            // Outside migrate mode, links are local references made of "#" and the target's Id. A
            // building whose object lists are empty, as after the XML constructor, writes only the
            // empty dzialkaZabudowanaBudynkiem element here.
            if (!migrateMode)
            {
                if (adresBudynku != null)
                {
                    foreach (EGB_Adres adres in adresBudynku)
                    {
                        budynekElement.AppendXmlElement("adresBudynku", null, "href", "#" + adres.Id);
                    }
                }

                if (dzialkaZabudowanaBudynkiem != null && dzialkaZabudowanaBudynkiem.Count > 0)
                {
                    foreach (EGB_DzialkaEwidencyjna dzialka in dzialkaZabudowanaBudynkiem)
                    {
                        budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem", null, "href", "#" + dzialka.Id);
                    }
                }
                else
                {
                    // With no dzialkaZabudowanaBudynkiem an empty element is still written, the
                    // same as in the migrate-mode branch below.
                    budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem");
                }

                // JRdlaBudynku is written only when the object is set, and it carries no nil
                // reason.
                if (JRdlaBudynku != null)
                {
                    budynekElement.AppendXmlElement("JRdlaBudynku", null, "href", "#" + JRdlaBudynku.Id);
                }
            }
            else
            {
                // Migrate mode copies each stored relation's Href unchanged, so links read from a
                // file are written back as they were read.
                if (adresBudynku_relation != null)
                {
                    foreach (Relation adres in adresBudynku_relation)
                    {
                        budynekElement.AppendXmlElement("adresBudynku", null, "href", adres.Href);
                    }
                }

                if (dzialkaZabudowanaBudynkiem_relation != null && dzialkaZabudowanaBudynkiem_relation.Count > 0)
                {
                    foreach (Relation dzialka in dzialkaZabudowanaBudynkiem_relation)
                    {
                        budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem", null, "href", dzialka.Href);
                    }
                }
                else
                {
                    budynekElement.AppendXmlElement("dzialkaZabudowanaBudynkiem");
                }

                // The single JRdlaBudynku relation is written when one was read or assigned. It is
                // skipped when null.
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
            // Shows the text of glownaFunkcjaBudynku via GetValue(), or an empty string when that
            // gives null.
            return GlownaFunkcjaBudynku.GetValue() ?? "";
        }
    }
}
