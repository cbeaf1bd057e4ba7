namespace SytaVio.OS.Obserwacje
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GmlConstants
    {
        public const string gml_namespaceURI = "gml_namespaceURI";
        public const string gmlNsDefinitionsprzeslo = "gmlNsDefinitionsprzeslo";
        public const string gmlNsgml = "gmlNsgml";
    }
}
