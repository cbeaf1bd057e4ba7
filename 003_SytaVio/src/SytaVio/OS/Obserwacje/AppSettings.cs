namespace SytaVio.OS.Obserwacje
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class AppSettings
    {
        public const string GmlSourcingMethod = "GmlSourcingMethod";
        public const string NazwaCechyBledna = "NazwaCechyBledna";
        public const string DiffG = "DiffG";
        public const string Value = "Value";
        public const string GrawConst = "GrawConst";
        public const string MDiffG = "MDiffG";
        public const string MomentObserwacji = "MomentObserwacji";
    }
}
