namespace SytaVio.GML
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class Feature
    {
        public const string nameOf_identifier = "nameOf_identifier";
    }
}
