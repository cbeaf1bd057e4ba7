namespace SytaVio.OS.Osnowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class DefinitionNames
    {
        public const string XlinkPrefix = "XlinkPrefix";
        public const string IgnoredElementName = "IgnoredElementName";
        public const string AttributesPrefix = "AttributesPrefix";
        public const string StopBlStrIliG = "StopBlStrIliG";
        public const string StopBlS = "StopBlS";
        public const string ODcinekNazwaKlasy = "ODcinekNazwaKlasy";
        public const string PrefixOperatNames = "PrefixOperatNames";
        public const string OperatNsName = "OperatNsName";
        public const string HrefName = "HrefName";
    }
}
