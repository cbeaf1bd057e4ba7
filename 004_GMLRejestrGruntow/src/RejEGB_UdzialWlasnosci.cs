/*
 * Turns one EGB_UdzialWlasnosci record into display strings for a grid or property view. It also
 * shows its links to other records: the related share, the linked shares in land use and the
 * management shares. Each property reads the wrapped record at access time and converts one value.
 * Dictionary-coded fields pass through Dictionaries.GetAlias. Optional values fall back to their
 * nil reason, and list values are joined into one line. As in the other wrappers, the explicit
 * cast returns null for null and otherwise builds a new wrapper.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System.Collections.Generic;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Udział Własności")]
    [Category("Prawa do nieruchomości")]
    public class RejEGB_UdzialWlasnosci : RejFeatureMember
    {
        /// <summary>
        /// Set by the constructor exactly as given, null included. Every property depends on it,
        /// and with null they return null, except Udział, which returns "/" and the two joined
        /// lists, which return an empty string.
        /// </summary>
        public EGB_UdzialWlasnosci eGB_UdzialWlasnosci;
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_UdzialWlasnosci;

        [Browsable(true), DisplayIndex(11), Category("Atrybuty"), DisplayName("Rodzaj prawa"), Description("Rodzaj prawa (RP)"), ColumnWidth(150)]
        public string RodzajPrawa => Dictionaries.GetAlias(eGB_UdzialWlasnosci?.RodzajPrawa);

        /// <summary>
        /// Joins the two parts with a slash. Numerator 1 and denominator 2 give "1/2", and missing
        /// parts leave their side empty.
        /// </summary>
        [Browsable(true), DisplayIndex(12), Category("Atrybuty"), DisplayName("Udział"), Description("Udział własności"), ColumnWidth(80)]
        public string Udział => eGB_UdzialWlasnosci?.LicznikUlamkaOkreslajacegoWartoscUdzialu + "/" + eGB_UdzialWlasnosci?.MianownikUlamkaOkreslajacegoWartoscUdzialu;

        [Browsable(true), DisplayIndex(14), Category("Atrybuty"), DisplayName("Grupa rejestrowa"), Description("Grupa rejestrowa (PRR)"), ColumnWidth(300)]
        public string GrupaRejestrowa => Dictionaries.GetAlias(eGB_UdzialWlasnosci?.GrupaRejestrowa);

        [Browsable(true), DisplayIndex(15), Category("Atrybuty"), DisplayName("Podgrupa rejestrowa"), Description("Podgrupa rejestrowa (PGR)"), ColumnWidth(200)]
        public string PodgrupaRej => Dictionaries.GetAlias(eGB_UdzialWlasnosci?.PodgrupaRej);

        /// <summary>
        /// Uses the nil reason when no date is set. If the record is missing, or both the date and
        /// the reason are absent, the result is null.
        /// </summary>
        [Browsable(true), DisplayIndex(16), Category("Atrybuty"), DisplayName("Ważność od"), Description("Ważność od (WOD)"), ColumnWidth(80)]
        public string WaznoscOd => eGB_UdzialWlasnosci?.WaznoscOd == null ? eGB_UdzialWlasnosci?.WaznoscOd_nilReason?.ToString() : eGB_UdzialWlasnosci?.WaznoscOd.Value.ToString("yyyy-MM-dd");

        [Browsable(true), DisplayIndex(17), Category("Atrybuty"), DisplayName("Ważność do"), Description("Ważność od (WDO)"), ColumnWidth(80)]
        public string WaznoscDo => eGB_UdzialWlasnosci?.WaznoscDo == null ? eGB_UdzialWlasnosci?.WaznoscDo_nilReason?.ToString() : eGB_UdzialWlasnosci?.WaznoscDo.Value.ToString("yyyy-MM-dd");

        [Browsable(true), DisplayIndex(18), Category("Relacje"), DisplayName("Przedmiot"), Description("Jednostka rejestrowa, z którą związany jest udział własności"), ColumnWidth(150)]
        public string PrzedmiotUdzialuWlasnosci => eGB_UdzialWlasnosci?.PrzedmiotUdzialuWlasnosci?.ToString();

        [Browsable(true), DisplayIndex(19), Category("Relacje"), DisplayName("Podmiot"), Description("Podmiot ewidencyjny, który dysponuje udziałem we własności, posiadaniu lub we wspólnocie gruntowej"), ColumnWidth(250)]
        public string PodmiotUdzialuWlasnosci => eGB_UdzialWlasnosci?.PodmiotUdzialuWlasnosci?.ToString();

        /// <summary>
        /// The first branch covers both a null record and an unset value, showing the nil reason or
        /// null. Otherwise the value's own text is used.
        /// </summary>
        [Browsable(true), DisplayIndex(20), Category("Relacje"), DisplayName("Udział w nieruchomości wspólnej"), Description("Udział w nieruchomości wspólnej"), ColumnWidth(100)]
        public string UdzialWNieruchomosciWspolnej => eGB_UdzialWlasnosci?.UdzialWNieruchomosciWspolnej == null ? eGB_UdzialWlasnosci?.UdzialWNieruchomosciWspolnej_nilReason?.ToString() : eGB_UdzialWlasnosci?.UdzialWNieruchomosciWspolnej.ToString();

        /// <summary>
        /// Like UdzialWNieruchomosciWspolnej: the nil reason stands in while the related share is
        /// unset.
        /// </summary>
        [Browsable(true), DisplayIndex(21), Category("Relacje"), DisplayName("Udział związany"), Description("Udział związany z własnością lokalu lub własnością budynku z udziałem we władaniu gruntem jako nieruchomością wspólną"), ColumnWidth(100)]
        public string UdzialZwiazany => eGB_UdzialWlasnosci?.UdzialZwiazany == null ? eGB_UdzialWlasnosci?.UdzialZwiazany_nilReason?.ToString() : eGB_UdzialWlasnosci?.UdzialZwiazany?.ToString();

        /// <summary>
        /// Joins the text of each linked share with "; ", so two items A and B give "A; B". A null
        /// record or a null list becomes an empty list, so the result is an empty string and never
        /// null.
        /// </summary>
        [Browsable(true), DisplayIndex(22), Category("Relacje"), DisplayName("Udział we władaniu gruntem"), Description("Udział we władaniu gruntami SP lub JST, z którym związany jest udział we własności tymi gruntami"), ColumnWidth(100)]
        public string UdzialWeWladaniuGruntem => string.Join("; ", eGB_UdzialWlasnosci?.UdzialWeWladaniuGruntem?.ConvertAll(x => x.ToString()) ?? new List<string>());

        /// <summary>
        /// Uses the same joining rule as UdzialWeWladaniuGruntem, applied to the list of management
        /// shares.
        /// </summary>
        [Browsable(true), DisplayIndex(23), Category("Relacje"), DisplayName("Udział gospodarowania"), Description("Udział w gospodarowaniu nieruchomościami SP lub JST, z którym związany jest udział we własności tymi nieruchomościami"), ColumnWidth(100)]
        public string UdzialGospNierSPLubJST => string.Join("; ", eGB_UdzialWlasnosci?.UdzialGospNierSPLubJST?.ConvertAll(x => x.ToString()) ?? new List<string>());

        /// <summary>
        /// Null stays null, and any other record gets a fresh wrapper around the same reference.
        /// </summary>
        public static explicit operator RejEGB_UdzialWlasnosci(EGB_UdzialWlasnosci eGB_UdzialWlasnosci)
        {
            if (eGB_UdzialWlasnosci == null)
                return null;
            return new RejEGB_UdzialWlasnosci(eGB_UdzialWlasnosci);
        }

        public RejEGB_UdzialWlasnosci(EGB_UdzialWlasnosci eGB_UdzialWlasnosci)
        {
            this.eGB_UdzialWlasnosci = eGB_UdzialWlasnosci;
        }

        public override string ToString() => eGB_UdzialWlasnosci?.ToString();
    }
}
