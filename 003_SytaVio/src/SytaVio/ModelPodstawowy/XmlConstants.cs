namespace SytaVio.ModelPodstawowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class XmlConstants
    {
        public const string gml = "gml";
        public const string UriSchemaGML321 = "UriSchemaGML321";
    }
}
