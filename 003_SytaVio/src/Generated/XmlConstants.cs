namespace SytaVio.ModelPodstawowy
{
    // The texts behind these names are not in the source: each value is its own member name (shared/PLAN.md §3).
    public static class XmlConstants
    {
        public const string gml = "gml";
        public const string UriSchemaGML321 = "UriSchemaGML321";
    }
}
