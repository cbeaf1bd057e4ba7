/*
 * Wraps an EGB_PomieszczeniePrzynalezneDoLokalu for display as text columns or grid rows.
 * Properties read the wrapped record on every get. The kind goes through
 * SytaVio.Dictionaries.GetAlias, the building is shown by its IdBudynku, and the area is built as
 * text with its unit in brackets. The area returns an empty string rather than null when there is
 * nothing to show; the other properties return null.
 */
namespace GMLRejestrGruntow
{
    using System.ComponentModel;
    using ExControls;
    using SytaVio;
    using SytaVio.EGiB.DanePrzedmiotowe;


    [DisplayName("Pomieszczenie przynależne do lokalu")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_PomieszczeniePrzynalezneDoLokalu : RejFeatureMember
    {
        #region Pola

        /// <summary>
        /// Wrapped record, stored by the constructor without a null check; FeatureMember returns it
        /// to the base class.
        /// </summary>
        public EGB_PomieszczeniePrzynalezneDoLokalu eGB_PomieszczeniePrzynalezneDoLokalu;

        #endregion Pola

        #region Właściwości

        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember => eGB_PomieszczeniePrzynalezneDoLokalu;

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Rodzaj")]
        [Description("Rodzaj pomieszczenie przynaleznego")]
        [ColumnWidth(150)]
        public string RodzajPomieszczeniaPrzynaleznego => SytaVio.Dictionaries.GetAlias(eGB_PomieszczeniePrzynalezneDoLokalu?.RodzajPomieszczeniaPrzynaleznego);

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Powierzchnia")]
        [Description("Powierzchnia pomieszczenia przynależnego")]
        [ColumnWidth(80)]
        public string PowierzchniaPomieszczeniaPrzynaleznego
        {
            // Starts from an empty string and adds text only when both the area object and its
            // Value are non-null, so a missing area gives "" and not null. The area's own ToString
            // comes first, then its unit in square brackets when Uom is set. For example, text
            // "12.5" with unit "m2" gives "12.5 [m2]"; without a unit the result is just "12.5".
            get
            {
                string st = "";
                // The && short-circuits, so the Value test in the second clause runs only when the
                // record and its area are non-null.
                if (eGB_PomieszczeniePrzynalezneDoLokalu?.PowierzchniaPomieszczeniaPrzynaleznego != null &&
                    eGB_PomieszczeniePrzynalezneDoLokalu?.PowierzchniaPomieszczeniaPrzynaleznego.Value != null)
                {
                    st += eGB_PomieszczeniePrzynalezneDoLokalu?.PowierzchniaPomieszczeniaPrzynaleznego?.ToString();

                    if (eGB_PomieszczeniePrzynalezneDoLokalu?.PowierzchniaPomieszczeniaPrzynaleznego?.Uom != null)
                    {                        
                        st += " [" + eGB_PomieszczeniePrzynalezneDoLokalu?.PowierzchniaPomieszczeniaPrzynaleznego?.Uom.ToString() + "]";
                    }
                }
                return st;
            }
        }

        /// <summary>
        /// Shows the IdBudynku of the building that holds the room; null if the record or the
        /// building reference is null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Budynek")]
        [Description("Budynek z pomieszczeniem przynależnym")]
        [ColumnWidth(180)]
        public string LokalizacjaPomieszczeniaPrzynaleznego => eGB_PomieszczeniePrzynalezneDoLokalu?.LokalizacjaPomieszczeniaPrzynaleznego?.IdBudynku;

        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Dodatkowe informacje")]
        [Description("Dodatkowe informacje")]
        [ColumnWidth(200)]
        public string DodatkoweInformacje => eGB_PomieszczeniePrzynalezneDoLokalu?.DodatkoweInformacje;

        #endregion Właściwości

        #region Konstruktory

        /// <summary>
        /// A null record gives null instead of a wrapper around null.
        /// </summary>
        public static explicit operator RejEGB_PomieszczeniePrzynalezneDoLokalu(EGB_PomieszczeniePrzynalezneDoLokalu eGB_PomieszczeniePrzynalezneDoLokalu)
        {
            return (eGB_PomieszczeniePrzynalezneDoLokalu == null) ? null : new RejEGB_PomieszczeniePrzynalezneDoLokalu(eGB_PomieszczeniePrzynalezneDoLokalu);
        }

        public RejEGB_PomieszczeniePrzynalezneDoLokalu(EGB_PomieszczeniePrzynalezneDoLokalu eGB_PomieszczeniePrzynalezneDoLokalu)
        {
            this.eGB_PomieszczeniePrzynalezneDoLokalu = eGB_PomieszczeniePrzynalezneDoLokalu;
        }

        #endregion Konstruktory

        #region Metody

        /// <summary>
        /// Delegates to the wrapped record's ToString; null when nothing is wrapped.
        /// </summary>
        public override string ToString()
        {
            return eGB_PomieszczeniePrzynalezneDoLokalu?.ToString();
        }

        #endregion Metody
    }
}
