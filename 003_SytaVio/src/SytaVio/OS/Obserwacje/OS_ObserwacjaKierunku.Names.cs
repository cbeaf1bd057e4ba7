namespace SytaVio.OS.Obserwacje
{
    // The texts behind these names are not in the source: each value is its own member name.
    public partial class OS_ObserwacjaKierunku
    {
        public const string gmlObserwacjaKierunku_LocalName = "gmlObserwacjaKierunku_LocalName";
    }
}
