/*
 * Wraps an EGB_Klasouzytek as a RejFeatureMember so its attributes appear as text columns, with
 * column order, category, header and width set by the attributes on each property. Each getter
 * reads the wrapped object on every access, so nothing is cached and a change to the wrapped
 * object shows on the next read. The plot column scans the object's incoming relations for the
 * first EGB_DzialkaEwidencyjna and gives null when there is none.
 */
using System.Linq;

using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;

using System.ComponentModel;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// The base class reaches the wrapped object through the FeatureMember override, which returns
    /// the field set in the constructor.
    /// </summary>
    [DisplayName("Klasoużytek")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_Klasouzytek : RejFeatureMember
    {
        /// <summary>
        /// Obiekt główny
        /// </summary>
        public EGB_Klasouzytek eGB_Klasouzytek;

        /// <summary>
        /// Obiekt główny
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_Klasouzytek;

        /// <summary>
        /// Oznaczenie klasoużytków.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Oznaczenie")]
        [Description("Oznaczenie klasoużytku")]
        [ColumnWidth(80)]
        public string OznaczenieKlasouzytku => eGB_Klasouzytek.OznaczenieKlasouzytku?.ToString();

        /// <summary>
        /// Powierzchnia ewidencyjna klasoużytków. Wielokrotność 0,01 ha (100m2).
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Powierzchnia")]
        [Description("Powierzchnia ewidencyjna klasoużytku")]
        [ColumnWidth(80)]
        public string PowierzchniaEwidencyjnaKlasouzytku
        {
            get
            {
                // The result starts empty, so a missing area or a missing value yields an empty
                // string rather than null, unlike the other columns.
                string ret = "";
                if(eGB_Klasouzytek?.PowierzchniaEwidencyjnaKlasouzytku != null)
                {
                    if(eGB_Klasouzytek?.PowierzchniaEwidencyjnaKlasouzytku?.Value != null)
                    {
                        // The area object's own text comes first, and the unit is appended in
                        // brackets only when Uom is set. For example, text 1.25 with Uom ha gives
                        // "1.25 [ha]", and without a unit just "1.25".
                        ret += eGB_Klasouzytek?.PowierzchniaEwidencyjnaKlasouzytku?.ToString();
                        if(eGB_Klasouzytek?.PowierzchniaEwidencyjnaKlasouzytku?.Uom != null)
                        {
                            ret += $" [{eGB_Klasouzytek?.PowierzchniaEwidencyjnaKlasouzytku?.Uom}]";
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Działka dla klasoużytków
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Działka")]
        [Description("Działka dla klasoużytku")]
        [ColumnWidth(150)]
        public string IdDzialki => eGB_Klasouzytek?.IncomingRelations.OfType<EGB_DzialkaEwidencyjna>().Count() > 0 ? eGB_Klasouzytek?.IncomingRelations.OfType<EGB_DzialkaEwidencyjna>().First().IdDzialki : null;

        /// <summary>
        /// Konstruktor konwertujący
        /// </summary>
        public static explicit operator RejEGB_Klasouzytek(EGB_Klasouzytek eGB_Klasouzytek)
        {
            // A null source gives a null wrapper instead of a wrapper around null, so a null entry
            // stays null when a list is converted.
            if (eGB_Klasouzytek is null)
            {
                return null;
            }

            return new RejEGB_Klasouzytek(eGB_Klasouzytek);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RejEGB_Klasouzytek(EGB_Klasouzytek eGB_Klasouzytek)
        {
            // The reference is stored as given, with no null check; the getters that use ?. on
            // this field then give null or empty text.
            this.eGB_Klasouzytek = eGB_Klasouzytek;
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Uses the wrapped object's own text, and gives null when no object is wrapped.
            return eGB_Klasouzytek?.ToString();
        }
    }
}
