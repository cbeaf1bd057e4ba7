/*
 * Wraps one EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST record so it can be shown as a row or
 * property set. Each browsable property reads the wrapped record on every access and turns one
 * field into a string. The attributes set column order, width, group and caption. Nothing is
 * cached, so changes to the record, or a new value in the public field, appear on the next read.
 * Instances come from the constructor or from the explicit cast, and the cast maps null to null.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Udział gospodarowania")]
    [Category("Prawa do nieruchomości")]
    public class RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST : RejFeatureMember
    {
        /// <summary>
        /// The wrapped record, stored by the constructor as the given reference with no null check.
        /// All properties below read through it. With null they return null, except Udział, which
        /// returns "/".
        /// </summary>
        public EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;
        /// <summary>
        /// Hidden from property browsing so the base-class view of the record does not appear as a
        /// column of its own.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;

        [Browsable(true), DisplayIndex(11), Category("Atrybuty"), DisplayName("Rodzaj uprawnień"), Description("Rodzaj uprawnień osób prawnych i organów administracji publicznej (RUA)"), ColumnWidth(150)]
        public string RodzajUprawnien => Dictionaries.GetAlias(eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.RodzajUprawnien);

        /// <summary>
        /// String concatenation treats null operands as empty. Numerator 3 and denominator 4 give
        /// "3/4", and a missing record gives "/".
        /// </summary>
        [Browsable(true), DisplayIndex(12), Category("Atrybuty"), DisplayName("Udział"), Description("Udział gospodarowania"), ColumnWidth(80)]
        public string Udział => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.LicznikUlamkaOkreslajacegoWartoscUdzialu + "/" + eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.MianownikUlamkaOkreslajacegoWartoscUdzialu;

        [Browsable(true), DisplayIndex(15), Category("Atrybuty"), DisplayName("Podgrupa rejestrowa"), Description("Podgrupa rejestrowa (PGR)"), ColumnWidth(250)]
        public string PodgrupaRej => Dictionaries.GetAlias(eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.PodgrupaRej);

        /// <summary>
        /// When the record is null, or the date is unset, this shows the nil reason instead, or
        /// null if that is missing too. A set date is written as a four-digit year, then month and
        /// day, joined by dashes.
        /// </summary>
        [Browsable(true), DisplayIndex(16), Category("Atrybuty"), DisplayName("Ważność od"), Description("Ważność od (WOD)"), ColumnWidth(80)]
        public string WaznoscOd => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.WaznoscOd == null ? eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.WaznoscOd_nilReason?.ToString() : eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.WaznoscOd.Value.ToString("yyyy-MM-dd");

        [Browsable(true), DisplayIndex(17), Category("Atrybuty"), DisplayName("Ważność do"), Description("Ważność do (WDO)"), ColumnWidth(80)]
        public string WaznoscDo => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.WaznoscDo == null ? eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.WaznoscDo_nilReason?.ToString() : eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.WaznoscDo.Value.ToString("yyyy-MM-dd");

        [Browsable(true), DisplayIndex(19), Category("Relacje"), DisplayName("Przedmiot"), Description("Jednostka rejestrowa, z którą związany jest udział gospodarowania"), ColumnWidth(150)]
        public string PrzedmiotUdzialuWlasnosci => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.PrzedmiotUdzialuGZ1?.ToString();

        [Browsable(true), DisplayIndex(20), Category("Relacje"), DisplayName("Podmiot"), Description("Podmiot gospodarujący nieruchomością"), ColumnWidth(250)]
        public string PodmiotUdzialuWlasnosci => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.PodmiotUdzialuGZ?.ToString();

        /// <summary>
        /// Null input gives null rather than a wrapper around null, unlike calling the constructor
        /// directly.
        /// </summary>
        public static explicit operator RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)
        {
            if (eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST == null)
                return null;
            return new RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST);
        }

        public RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST)
        {
            this.eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST = eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST;
        }

        /// <summary>
        /// Delegates to the wrapped record and yields null when there is none.
        /// </summary>
        public override string ToString() => eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.ToString();
    }
}
