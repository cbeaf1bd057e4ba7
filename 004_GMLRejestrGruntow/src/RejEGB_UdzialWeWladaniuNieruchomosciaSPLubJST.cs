/*
 * Presents one EGB_UdzialWeWladaniuNieruchomosciaSPLubJST record as a set of display strings for a
 * grid or property view. Every browsable property goes back to the wrapped field when read, so the
 * view always reflects the record's current state. Attributes decide which column each value lands
 * in and under which group. The explicit cast is the null-preserving way to build a wrapper.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Udział władania")]
    [Category("Prawa do nieruchomości")]
    public class RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST : RejFeatureMember
    {
        /// <summary>
        /// Public and replaceable: assigning another record switches every property at once,
        /// because none keeps a copy. A null here makes the properties return null, and makes
        /// Udział return "/".
        /// </summary>
        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST eGB_UdzialWeWladaniuNieruchomosciaSPLubJST;
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST;

        [Browsable(true), DisplayIndex(11), Category("Atrybuty"), DisplayName("Rodzaj władania"), Description("Rodzaj władania (RWD)"), ColumnWidth(150)]
        public string RodzajWladania => Dictionaries.GetAlias(eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.RodzajWladania);

        /// <summary>
        /// Each side of the fraction is taken directly, with no reduction. Values 2 and 6 therefore
        /// stay "2/6" rather than "1/3".
        /// </summary>
        [Browsable(true), DisplayIndex(12), Category("Atrybuty"), DisplayName("Udział"), Description("Udział władania"), ColumnWidth(80)]
        public string Udział => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.LicznikUlamkaOkreslajacegoWartoscUdzialu + "/" + eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.MianownikUlamkaOkreslajacegoWartoscUdzialu;


        [Browsable(true), DisplayIndex(15), Category("Atrybuty"), DisplayName("Podgrupa rejestrowa"), Description("Podgrupa rejestrowa (PGR)"), ColumnWidth(300)]
        public string PodgrupaRej => Dictionaries.GetAlias(eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.PodgrupaRej);

        /// <summary>
        /// Falls back to the nil reason text when no date is present, and yields null if there is
        /// neither a date nor a reason. The date format does not depend on the current culture's
        /// date pattern.
        /// </summary>
        [Browsable(true), DisplayIndex(16), Category("Atrybuty"), DisplayName("Ważność od"), Description("Ważność od (WOD)"), ColumnWidth(80)]
        public string WaznoscOd => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.WaznoscOd == null ? eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.WaznoscOd_nilReason?.ToString() : eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.WaznoscOd.Value.ToString("yyyy-MM-dd");

        /// <summary>
        /// Follows the same fallback and format as WaznoscOd, applied to the end date and its own
        /// nil reason.
        /// </summary>
        [Browsable(true), DisplayIndex(17), Category("Atrybuty"), DisplayName("Ważność do"), Description("Ważność od (WDO)"), ColumnWidth(80)]
        public string WaznoscDo => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.WaznoscDo == null ? eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.WaznoscDo_nilReason?.ToString() : eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.WaznoscDo.Value.ToString("yyyy-MM-dd");

        [Browsable(true), DisplayIndex(19), Category("Relacje"), DisplayName("Przedmiot"), Description("Jednostka rejestrowa, z którą związany jest udział własności"), ColumnWidth(150)]
        public string PrzedmiotUdzialuWlasnosci => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.PrzedmiotUdzialuWladania?.ToString();

        [Browsable(true), DisplayIndex(20), Category("Relacje"), DisplayName("Podmiot"), Description("Podmiot, który dysponuje udziałem we władaniu nieruchomością SP lub JST"), ColumnWidth(250)]
        public string PodmiotUdzialuWlasnosci => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.PodmiotUdzialuWeWladaniu?.ToString();

        /// <summary>
        /// Maps a null record to a null wrapper, so callers can cast optional references without a
        /// check of their own.
        /// </summary>
        public static explicit operator RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST eGB_UdzialWeWladaniuNieruchomosciaSPLubJST)
        {
            if (eGB_UdzialWeWladaniuNieruchomosciaSPLubJST == null)
                return null;
            return new RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST(eGB_UdzialWeWladaniuNieruchomosciaSPLubJST);
        }

        public RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST eGB_UdzialWeWladaniuNieruchomosciaSPLubJST)
        {
            this.eGB_UdzialWeWladaniuNieruchomosciaSPLubJST = eGB_UdzialWeWladaniuNieruchomosciaSPLubJST;
        }

        /// <summary>
        /// Returns the wrapped record's own text, or null when no record is held.
        /// </summary>
        public override string ToString() => eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.ToString();
    }
}
