using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;

using System.ComponentModel;
using SytaVio.GML.Geometry;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// Row wrapper that shows one building block in grids and property panels. The attributes on
    /// each property set the column order, heading, category and width. The label text and the sort
    /// order both come from the block designation, so blocks appear under that designation on the
    /// map and in sorted lists.
    /// </summary>
    [DisplayName("Blok budynku")]
    [Category("Dane przedmiotowe")]
    public class RejEGB_BlokBudynku : RejFeatureMember, IGeom
    {
        /// <summary>
        /// Obiekt główny
        /// </summary>
        public EGB_BlokBudynku eGB_BlokBudynku;

        /// <summary>
        /// Obiekt główny
        /// </summary>
        [Browsable(false)]
        public override FeatureMember FeatureMember => eGB_BlokBudynku;

        /// <summary>
        /// Label do mapy.
        /// </summary>
        [Browsable(false)]
        public string Label => ToString();

        /// <summary>
        /// Numer najniższej kondygnacji w budynku z wyodrębnionym blokiem.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(11)]
        [Category("Atrybuty")]
        [DisplayName("NNKB")]
        [Description("Numer najniższej kondygnacji")]
        [ColumnWidth(50)]
        public string NumerNajnizszejKondygnacji => eGB_BlokBudynku?.NumerNajnizszejKondygnacji != null ? eGB_BlokBudynku?.NumerNajnizszejKondygnacji?.ToString() : eGB_BlokBudynku?.NumerNajwyzszejKondygnacji_nilReason?.ToString();

        /// <summary>
        /// Numer najwyższej kondygnacji w budynku z wyodrębnionym blokiem.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(12)]
        [Category("Atrybuty")]
        [DisplayName("NWKB")]
        [Description("Numer najwyższej kondygnacji")]
        [ColumnWidth(50)]
        public string NumerNajwyzszejKondygnacji => eGB_BlokBudynku?.NumerNajwyzszejKondygnacji != null ? eGB_BlokBudynku?.NumerNajwyzszejKondygnacji?.ToString() : eGB_BlokBudynku?.NumerNajwyzszejKondygnacji_nilReason?.ToString();

        /// <summary>
        /// Oznaczenia bloku zgodnie z przyjętą numeracją w granicach budynku.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(13)]
        [Category("Atrybuty")]
        [DisplayName("Oznaczenie")]
        [Description("Oznaczenie bloku")]
        [ColumnWidth(80)]
        public string OznaczenieBloku => eGB_BlokBudynku?.OznaczenieBloku;

        /// <summary>
        /// Rodzaj bloku w budynku.
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(14)]
        [Category("Atrybuty")]
        [DisplayName("Rodzaj")]
        [Description("Rodzaj bloku")]
        [ColumnWidth(250)]
        public string RodzajBloku => Dictionaries.GetAlias(eGB_BlokBudynku?.RodzajBloku);

        /// <summary>
        /// Budynek z wyodrębnionym blokiem budynku.
        /// Metoda pozycjonowania blokowego
        /// </summary>
        [Browsable(true)]
        [DisplayIndex(15)]
        [Category("Atrybuty")]
        [DisplayName("Budynek")]
        [Description("Budynek z blokiem")]
        [ColumnWidth(180)]
        public string BudynekZWyodrebnionymBlokiemBudynku => eGB_BlokBudynku?.BudynekZWyodrebnionymBlokiemBudynku?.IdBudynku;

        /// <summary>
        /// Konstruktor konwertujący
        /// </summary>
        public static explicit operator RejEGB_BlokBudynku(EGB_BlokBudynku eGB_BlokBudynku)
        {
            // A null source yields a null wrapper rather than a wrapper around nothing. This lets
            // callers convert optional references directly.
            if (eGB_BlokBudynku is null)
            {
                // Callers of the cast must therefore be ready for null.
                return null;
            }

            // Every non-null source gets a new wrapper, so two casts of the same block give two
            // distinct objects.
            return new RejEGB_BlokBudynku(eGB_BlokBudynku);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RejEGB_BlokBudynku(EGB_BlokBudynku eGB_BlokBudynku)
        {
            // The wrapper keeps a reference to the source and copies nothing. Every property reads
            // the current state of the block each time it is shown.
            this.eGB_BlokBudynku = eGB_BlokBudynku;
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // This value is also the map label and the sort key. A block with no designation
            // returns null.
            return eGB_BlokBudynku?.OznaczenieBloku;
        }

        /// <summary>
        /// Porównanie dwóch obiektów
        /// </summary>
        public override int CompareTo(object o)
        {
            // Blocks are ordered by their displayed text, using the current culture's string
            // comparison. A null text sorts before any non-null text.
            return string.Compare(this.ToString(), o.ToString());
        }
    }
}
