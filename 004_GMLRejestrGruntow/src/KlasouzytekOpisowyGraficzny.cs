using System;
using SytaVio.EGiB.DanePrzedmiotowe;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// A land-use class from the descriptive data beside the one from the graphic data; either may
    /// be null. Rows sort by the text of whichever is present, the descriptive one first.
    /// </summary>
    public class KlasouzytekOpisowyGraficzny : IComparable
    {
        public EGB_Klasouzytek KlasouzytekOpisowy { get; set; }
        public EGB_Klasouzytek KlasouzytekGrafika { get; set; }

        public KlasouzytekOpisowyGraficzny(EGB_Klasouzytek klasouzytekOpisowy, EGB_Klasouzytek klasouzytekGrafika)
        {
            KlasouzytekOpisowy = klasouzytekOpisowy;
            KlasouzytekGrafika = klasouzytekGrafika;
        }

        public override string ToString() => (KlasouzytekOpisowy ?? KlasouzytekGrafika)?.ToString() ?? string.Empty;

        public int CompareTo(object o) => string.Compare(ToString(), o?.ToString());
    }
}
