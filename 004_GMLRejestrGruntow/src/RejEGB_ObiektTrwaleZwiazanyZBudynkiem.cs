/*
 * Wraps an EGB_ObiektTrwaleZwiazanyZBudynkiem for display and implements IGeom, supplying Label
 * from ToString. The kind column passes the stored kind through SytaVio.Dictionaries.GetAlias.
 * ToString, Label and CompareTo instead use the kind's raw ToString, so sorting follows raw values
 * rather than the displayed aliases.
 */
namespace GMLRejestrGruntow
{
    using System.ComponentModel;
    using ExControls;
    using SytaVio;
    using SytaVio.EGiB.DanePrzedmiotowe;
    using SytaVio.GML.Geometry;


    [DisplayName("Obiekt trwale związany z budynkiem")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_ObiektTrwaleZwiazanyZBudynkiem : RejFeatureMember, IGeom
    {
        #region Pola

        public EGB_ObiektTrwaleZwiazanyZBudynkiem eGB_ObiektTrwaleZwiazanyZBudynkiem;

        #endregion Pola

        #region Właściwości

        [Browsable(false)]
        public override SytaVio.GML.FeatureMember FeatureMember => eGB_ObiektTrwaleZwiazanyZBudynkiem;

        /// <summary>
        /// Label is exactly the ToString text, which is the raw kind and not its alias.
        /// </summary>
        [Browsable(false)]
        public string Label => ToString();

        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("Rodzaj")]
        [Description("Rodzaj obiektu trwale związanego z budynkiem")]
        [ColumnWidth(100)]
        public string RodzajObiektuZwiazanegoZBudynkiem => SytaVio.Dictionaries.GetAlias(eGB_ObiektTrwaleZwiazanyZBudynkiem?.RodzajObiektuZwiazanegoZBudynkiem);

        /// <summary>
        /// Follows the reference to the related building and shows its IdBudynku; the result is
        /// null if either the record or that reference is null.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("Budynek")]
        [Description("Budynek z elementami trwale związanymi")]
        [ColumnWidth(180)]
        public string IdBudynku => eGB_ObiektTrwaleZwiazanyZBudynkiem?.BudynekZElementamiTrwaleZwiazanymi?.IdBudynku;

        #endregion Właściwości

        #region Konstruktory

        /// <summary>
        /// A null record gives null rather than an empty wrapper.
        /// </summary>
        public static explicit operator RejEGB_ObiektTrwaleZwiazanyZBudynkiem(EGB_ObiektTrwaleZwiazanyZBudynkiem eGB_ObiektTrwaleZwiazanyZBudynkiem)
        {
            return (eGB_ObiektTrwaleZwiazanyZBudynkiem == null) ? null : new RejEGB_ObiektTrwaleZwiazanyZBudynkiem(eGB_ObiektTrwaleZwiazanyZBudynkiem);
        }

        public RejEGB_ObiektTrwaleZwiazanyZBudynkiem(EGB_ObiektTrwaleZwiazanyZBudynkiem eGB_ObiektTrwaleZwiazanyZBudynkiem)
        {
            this.eGB_ObiektTrwaleZwiazanyZBudynkiem = eGB_ObiektTrwaleZwiazanyZBudynkiem;
        }

        #endregion Konstruktory

        #region Metody

        public override string ToString()
        {
            return eGB_ObiektTrwaleZwiazanyZBudynkiem?.RodzajObiektuZwiazanegoZBudynkiem.ToString();
        }

        /// <summary>
        /// Orders by text, comparing the ToString of both sides with string.Compare: "a" against
        /// "b" gives a negative result, and a null ToString sorts before any string.
        /// </summary>
        public override int CompareTo(object o)
        {
            return string.Compare(ToString(), o.ToString());
        }

        #endregion Metody
    }
}
