namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class Konfiguracja
    {
        public const string JPT_NameSpace2 = "JPT_NameSpace2";
        public const string JPT_Href = "JPT_Href";
    }
}
