/*
 * Holds string constants that callers use as names, so that every caller shares one spelling.
 * Because the members are const, each value is compiled into the code that uses it, and a changed
 * value reaches another assembly only after that assembly is rebuilt.
 */
namespace SytaVio.OS.Osnowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GMLConsts
    {
        public const string azymut = "azymut";
        public const string dlugosc = "dlugosc";
        public const string nrGlow = "nrGlow";
        public const string numPkier = "numPkier";
        public const string pktOsnPoz2 = "pktOsnPoz2";
        public const string AzymutAsString = "AzymutAsString";
        public const string DlugoscAsString = "DlugoscAsString";
        public const string NumPkierAsString = "NumPkierAsString";
        /// <summary>
        /// OS_PunktKierunkowyAsString and OS_PunktKierunkowy at the next line have different
        /// values, so a comparison against one never matches text equal to the other.
        /// </summary>
        public const string OS_PunktKierunkowyAsString = "OS_PunktKierunkowyAsString";
        public const string OS_PunktKierunkowy = "OS_PunktKierunkowy";
        public const string przyspieszenieSilyCiezkosci = "przyspieszenieSilyCiezkosci";
        public const string MG = "MG";
        public const string VG = "VG";
        public const string typVG = "typVG";
        public const string epoka = "epoka";
        /// <summary>
        /// przesloGrawNodeName and przesloGraw have different values, so code matching one of them
        /// does not accept the other.
        /// </summary>
        public const string przesloGrawNodeName = "przesloGrawNodeName";
        public const string OS_PunktOsnowyGrawimetrycznejAsString = "OS_PunktOsnowyGrawimetrycznejAsString";
        public const string MGAsString = "MGAsString";
        public const string PrzyspieszenieSilyCiezkociAsString = "PrzyspieszenieSilyCiezkociAsString";
        public const string OS_PunktOsnowyGrawimetryczny = "OS_PunktOsnowyGrawimetryczny";
        public const string przesloGraw = "przesloGraw";
    }
}
