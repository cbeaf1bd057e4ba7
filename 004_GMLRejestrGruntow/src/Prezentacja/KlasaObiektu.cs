/*
 * Lists the kinds of land and building register objects the presentation layer handles. SytaVio's
 * EnumAttribute gives each member three strings: one equal to the member's own name, then a Polish
 * plural label, then a singular label. The enum itself has no logic; each member's meaning comes
 * only from its attribute strings.
 */
using SytaVio;


namespace GMLRejestrGruntow.Prezentacja
{
    /// <summary>
    /// Members carry no explicit values, so each one's integer is its position. For example,
    /// EGB_JednostkaEwidencyjna is 0 and EGB_ObrebEwidencyjny is 1, and inserting or reordering a
    /// member shifts every later value.
    /// </summary>
    public enum KlasaObiektu
    {
        [EnumAttribute("EGB_JednostkaEwidencyjna", "Jednostki ewidencyjne", "Jednostka ewidencyjna")]
        EGB_JednostkaEwidencyjna,
        [EnumAttribute("EGB_ObrebEwidencyjny", "Obręby ewidencyjne", "Obręb ewidencyjny")]
        EGB_ObrebEwidencyjny,
        [EnumAttribute("EGB_ArkuszEwidencyjny", "Arkusze ewidencyjne", "Arkusz ewidencyjny")]
        EGB_ArkuszEwidencyjny,
        [EnumAttribute("EGB_DzialkaEwidencyjna", "Działki ewidencyjne", "Działka ewidencyjna")]
        EGB_DzialkaEwidencyjna,
        [EnumAttribute("EGB_KonturKlasyfikacyjny", "Kontury klasyfikacyjne", "Kontur klasyfikacyjny")]
        EGB_KonturKlasyfikacyjny,
        /// <summary>
        /// Unlike every other member, this attribute is given only the identifier and the plural
        /// label, with no singular label.
        /// </summary>
        [EnumAttribute("EGB_KonturUzytkuGruntowego", "Kontury użytków gruntowych")]
        EGB_KonturUzytkuGruntowego,
        [EnumAttribute("EGB_Klasouzytek", "Klasoużytki", "Klasoużytek")]
        EGB_Klasouzytek,
        [EnumAttribute("EGB_PunktGraniczny", "Punkty graniczne", "Punkt graniczny")]
        EGB_PunktGraniczny,
        [EnumAttribute("EGB_Budynek", "Budynki", "Budynek")]
        EGB_Budynek,
        [EnumAttribute("EGB_BlokBudynku", "Bloki budynków", "Blok budynku")]
        EGB_BlokBudynku,
        [EnumAttribute("EGB_ObiektTrwaleZwiazanyZBudynkiem", "Obiekty trwale związane z budynkami", "Obiekt trwale związany z budynkiem")]
        EGB_ObiektTrwaleZwiazanyZBudynkiem,
        [EnumAttribute("EGB_LokalSamodzielny", "Lokale samodzielne", "Lokal samodzielny")]
        EGB_LokalSamodzielny,
        [EnumAttribute("EGB_PomieszczeniePrzynalezneDoLokalu", "Pomieszczenia przynależne do lokali", "Pomieszczenie przynależne do lokalu")]
        EGB_PomieszczeniePrzynalezneDoLokalu,
        [EnumAttribute("EGB_Adres", "Adresy", "Adres")]
        EGB_Adres,
        /// <summary>
        /// The three register-unit kinds, for land, buildings and premises, sit together here, each
        /// with both label forms.
        /// </summary>
        [EnumAttribute("EGB_JednostkaRejestrowaGruntow", "Jednostki rejestrowe gruntów", "Jednostka rejestrowa gruntów")]
        EGB_JednostkaRejestrowaGruntow,
        [EnumAttribute("EGB_JednostkaRejestrowaBudynkow", "Jednostki rejestrowe budynków", "Jednostka rejestrowa budynków")]
        EGB_JednostkaRejestrowaBudynkow,
        [EnumAttribute("EGB_JednostkaRejestrowaLokali", "Jednostki rejestrowe lokali", "Jednostka rejestrowa lokali")]
        EGB_JednostkaRejestrowaLokali,
        [EnumAttribute("EGB_Dzierzawa", "Dzierżawy", "Dzierżawa")]
        EGB_Dzierzawa,
        [EnumAttribute("EGB_UdzialDzierzawy", "Udziały dzierżawy", "Udział dzierżawy")]
        EGB_UdzialDzierzawy,
        /// <summary>
        /// This member and the four after it, up to EGB_ZarzadSpolkiWspolnotyGruntowej, name kinds
        /// of parties: natural persons, marriages, institutions, group subjects and a board.
        /// </summary>
        [EnumAttribute("EGB_OsobaFizyczna", "Osoby fizyczne", "Osoba fizyczna")]
        EGB_OsobaFizyczna,
        [EnumAttribute("EGB_Malzenstwo", "Małżeństwa", "Małżeństwo")]
        EGB_Malzenstwo,
        [EnumAttribute("EGB_Instytucja", "Instytucje", "Instytucja")]
        EGB_Instytucja,
        [EnumAttribute("EGB_PodmiotGrupowy", "Podmioty grupowe", "Podmiot grupowy")]
        EGB_PodmiotGrupowy,
        [EnumAttribute("EGB_ZarzadSpolkiWspolnotyGruntowej", "Zarządy spółki wspólnoty grupowej", "Zarząd spółki wspólnoty grupowej")]
        EGB_ZarzadSpolkiWspolnotyGruntowej,
        [EnumAttribute("EGB_UdzialWlasnosci", "Udziały własnosci", "Udział własnosci")]
        EGB_UdzialWlasnosci,
        /// <summary>
        /// The labels here and for the next member drop the SPLubJST suffix of their identifiers
        /// and keep only the share kind.
        /// </summary>
        [EnumAttribute("EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "Udziały władania", "Udział władania")]
        EGB_UdzialWeWladaniuNieruchomosciaSPLubJST,
        [EnumAttribute("EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "Udziały gospodarowania", "Udział gospodarowania")]
        EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST,
        [EnumAttribute("EGB_Zmiana", "Zmiany", "Zmiana")]
        EGB_Zmiana,
        /// <summary>
        /// This is the last of the 29 members, so its underlying value is 28.
        /// </summary>
        [EnumAttribute("EGB_OperatTechniczny", "Operaty techniczne", "Operat techniczny")]
        EGB_OperatTechniczny,
    }
}
