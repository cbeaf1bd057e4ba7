namespace SytaVio.OS.Obserwacje
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class NazwyStatyczne
    {
        public const string os_wskazujeStanowisko = "os_wskazujeStanowisko";
        public const string BS_rectANGLE = "BS_rectANGLE";
        public const string BS_mrectANGLE = "BS_mrectANGLE";
        public const string os_ukladGeod = "os_ukladGeod";
        public const string os_celTMP = "os_celTMP";
        public const string abstractGML = "abstractGML";
        public const string BT_Observation = "BT_Observation";
        public const string os_ObserwacjaAzymutu = "os_ObserwacjaAzymutu";
    }
}
