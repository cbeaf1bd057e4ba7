namespace SytaVio.OS.Osnowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public sealed partial class OS_PunktKierunkowy
    {
        public const string nsPrefix = "nsPrefix";
        public const string nsOsnowa = "nsOsnowa";
        public const string nsPomiary = "nsPomiary";
        public const string nsXlink = "nsXlink";
    }
}
