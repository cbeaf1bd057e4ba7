namespace SytaVio.OS.Osnowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class OperatNames
    {
        public const string UomName = "UomName";
    }
}
