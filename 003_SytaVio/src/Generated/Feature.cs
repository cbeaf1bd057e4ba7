namespace SytaVio.GML
{
    // The texts behind these names are not in the source: each value is its own member name (shared/PLAN.md §3).
    public static class Feature
    {
        public const string nameOf_identifier = "nameOf_identifier";
    }
}
