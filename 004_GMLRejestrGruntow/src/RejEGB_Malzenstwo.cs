/*
 * Wraps a marriage feature for display. Its status is shown as a dictionary alias, and each spouse
 * as the text of a RejEGB_OsobaFizyczna produced by an explicit cast. The properties read the
 * wrapped object on every access.
 */
using ExControls;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.GML;
using System;
using System.ComponentModel;

namespace GMLRejestrGruntow
{
    [DisplayName("Małżeństwo")]
    [Category("Dane podmiotowe")]
    public class RejEGB_Malzenstwo : RejFeatureMember
    {
        public EGB_Malzenstwo eGB_Malzenstwo;
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_Malzenstwo;

        /// <summary>
        /// The status enum is boxed to Enum and passed to Dictionaries.GetAlias to get its display
        /// text.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Status")]
        [Description("Status podmiotu (STI)")]
        [ColumnWidth(250)]
        public string Status => SytaVio.Dictionaries.GetAlias((Enum)eGB_Malzenstwo?.Status);

        /// <summary>
        /// OsobaFizyczna2 is shown under the wife label and OsobaFizyczna3 under the husband label;
        /// the ?. after each cast yields null when the cast result is null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Relacje")]
        [DisplayName("Żona")]
        [Description("Wskazuje na płeć żeńską")]
        [ColumnWidth(300)]
        public string OsobaFizyczna2 => ((RejEGB_OsobaFizyczna)eGB_Malzenstwo?.OsobaFizyczna2)?.ToString();

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Relacje")]
        [DisplayName("Mąż")]
        [Description("Wskazuje na płeć męską")]
        [ColumnWidth(300)]
        public string OsobaFizyczna3 => ((RejEGB_OsobaFizyczna)eGB_Malzenstwo?.OsobaFizyczna3)?.ToString();

        /// <summary>
        /// Null input gives a null wrapper, which lets RejEGB_PodmiotGrupowy convert whole lists of
        /// marriages with ConvertAll.
        /// </summary>
        public static explicit operator RejEGB_Malzenstwo(EGB_Malzenstwo eGB_Malzenstwo)
        {
            if (eGB_Malzenstwo == null)
            {
                return null;
            }
            else
            {
                return new RejEGB_Malzenstwo(eGB_Malzenstwo);
            }
        }

        public RejEGB_Malzenstwo(EGB_Malzenstwo eGB_Malzenstwo)
        {
            this.eGB_Malzenstwo = eGB_Malzenstwo;
        }

        /// <summary>
        /// Delegates to the wrapped marriage's own ToString, or gives null when no marriage is
        /// wrapped.
        /// </summary>
        public override string ToString()
        {
            return eGB_Malzenstwo?.ToString();
        }
    }
}
