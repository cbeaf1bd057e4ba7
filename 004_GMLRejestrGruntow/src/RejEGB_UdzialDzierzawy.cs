/*
 * Wraps an EGB_UdzialDzierzawy so a lease share shows as three text columns: the share itself, the
 * id of the lease it belongs to, and the text of the party holding it. The two relation columns
 * follow references on the wrapped object and give null when either the object or the reference is
 * missing.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.GML;

using System.ComponentModel;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// The share takes DisplayIndex 12 under "Atrybuty", while the two relation properties take 19
    /// and 20 under "Relacje".
    /// </summary>
    [DisplayName("Udział dzierżawy")]
    [Category("Dzierżawa")]
    public class RejEGB_UdzialDzierzawy : RejFeatureMember
    {
        /// <summary>
        /// Obiekt główny
        /// </summary>
        public EGB_UdzialDzierzawy eGB_UdzialDzierzawy;

        /// <summary>
        /// Obiekt główny
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_UdzialDzierzawy;

        /// <summary>
        /// Udział dzierżawy
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Udział")]
        [Description("Udział dzierżawy")]
        [ColumnWidth(80)]
        public string Udzial => eGB_UdzialDzierzawy?.Udzial;

        /// <summary>
        /// Przedmiot udziału dzierżawy
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(19)]
        [Category("Relacje")]
        [DisplayName("Dzierżawa")]
        [Description("Dzierżawa, której dotyczy udział")]
        [ColumnWidth(180)]
        public string PrzedmiotUdzialuDzierzawy => eGB_UdzialDzierzawy?.PrzedmiotUdzialuDzierzawy?.IdDzierzawy;

        /// <summary>
        /// Podmiot udziału dzierżawy
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(20)]
        [Category("Relacje")]
        [DisplayName("Podmiot")]
        [Description("Podmiot dzierżawy")]
        [ColumnWidth(250)]
        public string PodmiotUdzialuDzierzawy => eGB_UdzialDzierzawy?.PodmiotUdzialuDzierzawy?.ToString();

        /// <summary>
        /// Konstruktor konwertujący
        /// </summary>
        public static explicit operator RejEGB_UdzialDzierzawy(EGB_UdzialDzierzawy eGB_UdzialDzierzawy)
        {
            // A null source yields null rather than a wrapper around null.
            if (eGB_UdzialDzierzawy is null)
            {
                return null;
            }

            return new RejEGB_UdzialDzierzawy(eGB_UdzialDzierzawy);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RejEGB_UdzialDzierzawy(EGB_UdzialDzierzawy eGB_UdzialDzierzawy)
        {
            // No null check here, but every getter and ToString use ?. on this field, so a wrapper
            // around null gives null in every column.
            this.eGB_UdzialDzierzawy = eGB_UdzialDzierzawy;
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Uses the wrapped share's own text, or null when nothing is wrapped.
            return eGB_UdzialDzierzawy?.ToString();
        }
    }
}
