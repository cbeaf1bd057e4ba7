/*
 * Wraps one lease feature read from GML in an object whose read-only string properties show its
 * attributes for display, along with the first share relation that points at it. Each property
 * reads the wrapped feature when it is accessed, so the values follow later changes to that object
 * rather than holding a snapshot. Dates are shown as yyyy-MM-dd, the area through its own
 * ToString, and a missing end date through its nil reason. The explicit cast turns an
 * EGB_Dzierzawa, which may be null, into a wrapper in a single expression.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.GML;
using System;
using System.ComponentModel;
using System.Linq;

namespace GMLRejestrGruntow
{
    [DisplayName("Dzierżawa")]
    [Category("Dzierżawa")]
    public class RejEGB_Dzierzawa : RejFeatureMember
    {
        /// <summary>
        /// The wrapped lease that every property below reads through; the constructor stores
        /// whatever it is given, including null.
        /// </summary>
        public EGB_Dzierzawa eGB_Dzierzawa;
        /// <summary>
        /// Hands the wrapped lease to the base class as its feature, and Browsable(false) keeps it
        /// out of property browsing.
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_Dzierzawa;

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Identyfikator")]
        [Description("Numer kancelaryjny")]
        [ColumnWidth(150)]
        public string IdDzierzawy => eGB_Dzierzawa?.IdDzierzawy;

        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Opis")]
        [Description("Opis przedmiotu dzierżawy")]
        [ColumnWidth(250)]
        public string OpisPrzedmiotuDzierzawy => eGB_Dzierzawa?.OpisPrzedmiotuDzierzawy;

        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Powierzchnia")]
        [Description("Powierzchnia gruntów dzierżawy")]
        [ColumnWidth(80)]
        public string PowGruntowDzierzawy => eGB_Dzierzawa?.PowGruntowDzierzawy?.ToString();

        /// <summary>
        /// The format string yyyy-MM-dd gives a four-digit year, then a two-digit month and day,
        /// separated by hyphens.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Ważność od")]
        [Description("Data od której obowiązuje ważność umowy")]
        [ColumnWidth(80)]
        public string WaznoscOd => eGB_Dzierzawa?.WaznoscOd?.ToString("yyyy-MM-dd");

        /// <summary>
        /// When the end date is absent, the text of its nil reason is shown instead, so a blank end
        /// date shows the recorded reason rather than an empty value.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Ważność do")]
        [Description("Data, do której obowiązuje lub ustała dzierżawa")]
        [ColumnWidth(80)]
        public string WaznoscDo => eGB_Dzierzawa?.WaznoscDo == null ? eGB_Dzierzawa.WaznoscDo_nilReason.ToString() :
                                  eGB_Dzierzawa?.WaznoscDo?.ToString("yyyy-MM-dd");

        /// <summary>
        /// Only the first EGB_UdzialDzierzawy among the relations pointing at this lease is used.
        /// The Count check guards First, which throws on an empty sequence. With no such relation
        /// the result is null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(16)]
        [Category("Atrybuty")]
        [DisplayName("Udział")]
        [Description("Udział dzierżawy")]
        [ColumnWidth(150)]
        public string Udzial => ((FeatureMember)eGB_Dzierzawa)?.IncomingRelations.OfType<EGB_UdzialDzierzawy>().Count() > 0 ?
                               ((FeatureMember)eGB_Dzierzawa)?.IncomingRelations.OfType<EGB_UdzialDzierzawy>().First().Udzial : null;

        [Browsable(true)]
        [DisplayIndex(17)]
        [Category("Atrybuty")]
        [DisplayName("Przedmiot")]
        [Description("Przedmiot dzierżawy")]
        [ColumnWidth(180)]
        public string PrzedmiotDzierzawy
        {
            // Returns identifiers from only the first non-empty target list, checked in this
            // order: plots, parts of plots, buildings, premises. The identifiers are joined with
            // "; ". For example, two plots with ids P1 and P2 plus one building give "P1; P2", and
            // the building is not shown.
            get
            {
                // If no lease is wrapped, the null Count makes each comparison false, so control
                // falls through to the final null.
                if (eGB_Dzierzawa?.DzialkaObjetaDzierzawa.Count > 0)
                {
                    return String.Join("; ", eGB_Dzierzawa?.DzialkaObjetaDzierzawa?.Select(x => x.IdDzialki));
                }
                else if (eGB_Dzierzawa?.CzescDzialkiObjetaDzierzawa.Count > 0)
                {
                    return String.Join("; ", eGB_Dzierzawa?.CzescDzialkiObjetaDzierzawa?.Select(x => x.IdDzialki));
                }
                else if (eGB_Dzierzawa?.BudynekObjetyDzierzawa.Count > 0)
                {
                    return String.Join("; ", eGB_Dzierzawa?.BudynekObjetyDzierzawa?.Select(x => x.IdBudynku));
                }
                else if (eGB_Dzierzawa?.LokalObjetyDzierzawa.Count > 0)
                {
                    return String.Join("; ", eGB_Dzierzawa?.LokalObjetyDzierzawa?.Select(x => x.IdLokalu));
                }

                return null;
            }
        }

        /// <summary>
        /// Uses the same first share relation as Udzial and shows its party's text, or null when
        /// there is no such relation.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(18)]
        [Category("Atrybuty")]
        [DisplayName("Podmiot")]
        [Description("Podmiot udziału dzierżawy")]
        [ColumnWidth(250)]
        public string PodmiotDzierzawy => ((FeatureMember)eGB_Dzierzawa)?.IncomingRelations.OfType<EGB_UdzialDzierzawy>().Count() > 0 ?
                                          ((FeatureMember)eGB_Dzierzawa)?.IncomingRelations.OfType<EGB_UdzialDzierzawy>().First().PodmiotUdzialuDzierzawy?.ToString() : null;

        public RejEGB_Dzierzawa(EGB_Dzierzawa eGB_Dzierzawa)
        {
            this.eGB_Dzierzawa = eGB_Dzierzawa;
        }

        /// <summary>
        /// Null maps to null rather than to a wrapper around nothing, so callers can cast an
        /// optional feature and then use ?. on the result.
        /// </summary>
        public static explicit operator RejEGB_Dzierzawa(EGB_Dzierzawa eGB_Dzierzawa)
        {
            if (eGB_Dzierzawa == null)
            {
                return null;
            }
            else
            {
                return new RejEGB_Dzierzawa(eGB_Dzierzawa);
            }
        }

        /// <summary>
        /// Shows the lease by its identifier, which is the same text as the IdDzierzawy property.
        /// </summary>
        public override string ToString()
        {
            return eGB_Dzierzawa.IdDzierzawy;
        }
    }
}
