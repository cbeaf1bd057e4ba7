/*
 * Declares report-wide types: combinable quality-model flags, a list of report parts named after
 * feature classes, a shorter separate list reusing some of those names, the kinds of report
 * section, and a struct of four margin strings.
 */
using Raporty.BLEDY;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using Newtonsoft.Json.Linq;
using PdfSharpCore.Pdf;
using PorownanieGML;
using PorownanieGML.KontroleObiektow;
using System;
using System.Windows.Forms;

namespace Raporty
{
    /// <summary>
    /// Combinable bit flags: XSD, Walidacja and MJEGIB each own one bit and the other members are
    /// unions of them, so a value built with | can be tested with HasFlag, e.g. (XSD |
    /// MJEGIB).HasFlag(Walidacja) is false.
    /// </summary>
    [Flags]
    public enum RaportModelJakosci
    {
        /// <summary>
        /// BRAK is zero, so HasFlag(BRAK) is true for every value; test it with equality instead.
        /// </summary>
        BRAK = 0b000,
        XSD = 0b001,
        Walidacja = 0b010,
        MJEGIB = 0b100,
        /// <summary>
        /// Aplikacja is XSD | Walidacja (0b001 | 0b010 = 0b011), without MJEGIB.
        /// </summary>
        Aplikacja = 0b011,
        /// <summary>
        /// AplikacjaIMJEGB and Wszystko share 0b111, all three bits, so they are equal and
        /// formatting the value 7 shows only one of the two names.
        /// </summary>
        AplikacjaIMJEGB = 0b111,
        Wszystko = 0b111
    }

    /// <summary>
    /// Values are implicit and count from zero in declaration order (BT_OperatTech = 0, BT_Dokument
    /// = 1, XSD = 2), so inserting or reordering members shifts every later numeric value.
    /// </summary>
    public enum RaportPart
    {
        BT_OperatTech,
        BT_Dokument,
        XSD,
        Bledy_Inne,
        EGB_Adres,
        EGB_ArkuszEwidencyjny,
        EGB_BlokBudynku,
        EGB_Budynek,
        EGB_DzialkaEwidencyjna,
        EGB_Dzierzawa,
        EGB_Instytucja,
        EGB_JednostkaEwidencyjna,
        EGB_JednostkaRejestrowaBudynkow,
        EGB_JednostkaRejestrowaGruntow,
        EGB_JednostkaRejestrowaLokali,
        EGB_Klasouzytek,
        EGB_KonturKlasyfikacyjny,
        EGB_KonturUzytkuGruntowego,
        EGB_LokalSamodzielny,
        EGB_Malzenstwo,
        EGB_ObiektTrwaleZwiazanyZBudynkiem,
        EGB_ObrebEwidencyjny,
        EGB_OperatTechniczny,
        EGB_OsobaFizyczna,
        EGB_PodmiotGrupowy,
        EGB_PomieszczeniePrzynalezneDoLokalu,
        EGB_PunktGraniczny,
        EGB_UdzialDzierzawy,
        EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST,
        EGB_UdzialWeWladaniuNieruchomosciaSPLubJST,
        EGB_UdzialWlasnosci,
        EGB_ZarzadSpolkiWspolnotyGruntowej,
        EGB_Zmiana,
        GES_BudowlaPodziemna,
        GES_KorytarzPrzesylowy,
        GES_ObudowaPrzewodu,
        GES_PrzewodBenzynowy,
        GES_PrzewodCieplowniczy,
        GES_PrzewodElektroenergetyczny,
        GES_PrzewodGazowy,
        GES_PrzewodInny,
        GES_PrzewodKanalizacyjny,
        GES_PrzewodNaftowy,
        GES_PrzewodNiezidentyfikowany,
        GES_PrzewodTelekomunikacyjny,
        GES_PrzewodWodociagowy,
        GES_PunktOOkreslonejWysokosci,
        GES_SlupIMaszt,
        GES_UrzadzenieTechniczneZwiazaneZSiecia,
        BDZ_BudowlaHydrotechniczna,
        BDZ_BudowlaInzynierska,
        BDZ_BudowlaSportowa,
        BDZ_BudowlaZiemna,
        BDZ_InnaBudowla,
        BDZ_UmocnienieDrogoweKolejoweLubWodne,
        BDZ_UrzadzenieTransportowe,
        BDZ_WysokaBudowlaTechniczna,
        BDZ_ZbiornikTechniczny,
        BDZ_Mokradlo,
        BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie,
        BDZ_ObiektPrzyrodniczy,
        BDZ_Szuwary,
        BDZ_CiagRuchuPieszegoIRowerowego,
        BDZ_Jezdnia,
        BDZ_Kraweznik,
        BDZ_ObiektZwiazanyZKomunikacja,
        BDZ_Plac,
        BDZ_Przeprawa,
        BDZ_Tor,
        BDZ_Ulica,
        BDZ_Cmentarz,
        BDZ_Row,
        BDZ_TerenLesnyZadrzewionyLubZakrzewiony,
        BDZ_TerenUprawTrwalychITrawnik,
        BDZ_WodaPowierzchniowa,
        BDZ_PunktOOkreslonejWysokosci,
        OS_Obserwacja,
        OS_ObserwacjaAzymutu,
        OS_ObserwacjaGrawimetrycznaPrzeslo,
        OS_ObserwacjaGrawimetrycznaPunkt,
        OS_ObserwacjaKata,
        OS_ObserwacjaKierunku,
        OS_ObserwacjaMagnetyczna,
        OS_ObserwacjaOdleglosci,
        OS_RINEXFile,
        OS_LiniaNiwelacyjna,
        OS_OdcinekLiniiNiwelacyjnej,
        OS_PrzesloGrawimetryczne,
        OS_PunktOsnowyGrawimetrycznej,
        OS_PunktOsnowyMagnetycznej,
        OS_PunktOsnowyPoziomej,
        OS_PunktOsnowyWysokosciowej,
        OS_WektorGNSS
    }

    /// <summary>
    /// A separate enum with its own numbering: EGB_Adres is 0 here but 4 in RaportPart, so casting
    /// a value between the two enums gives a different member.
    /// </summary>
    public enum RaportPartZsin2
    {
        EGB_Adres,
        EGB_Budynek,
        EGB_DzialkaEwidencyjna,
        EGB_Instytucja,
        EGB_JednostkaRejestrowaGruntow,
        EGB_KonturKlasyfikacyjny,
        EGB_LokalSamodzielny,
        EGB_OsobaFizyczna,
        EGB_PodmiotGrupowy,
        EGB_PunktGraniczny
    }

    /// <summary>
    /// Section kinds numbered from 0 (StronaTytulowa) to 7 (Domyslny) in declaration order.
    /// </summary>
    public enum RaportSectionType
    {
        StronaTytulowa,
        SpisTresci,
        StatystykaBledow,
        StatystykaObiektowa,
        RaportProsty,
        RaportObiektowy,
        ZestawienieKlasouzytkow,
        Domyslny
    }

    ///<summary>
    ///Struktura zawierające marginesy chwilowe.
    ///</summary>
    public struct Margin
    {
        /// <summary>
        /// Margins are held as strings, not numbers, so the unit and format are left to the code
        /// that reads them; a default Margin has all four fields null.
        /// </summary>
        public string topMargin;
        public string botMargin;
        public string leftMargin;
        public string rightMargin;
    }

}
