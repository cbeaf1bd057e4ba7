/*
 * Holds string constants shared by the callers that look these names up. Each value is fixed at
 * compile time in every caller, so renaming a value here also changes the text that
 * already-compiled callers compare against, but only once they are rebuilt.
 */
namespace SytaVio.OS.Osnowy
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class KeyWordsOS
    {
        public const string KodIdIIP = "KodIdIIP";
        public const string KodNazwaLinii = "KodNazwaLinii";
        public const string KodNumerPoligonu = "KodNumerPoligonu";
        public const string KodNumPocz = "KodNumPocz";
        public const string KodNumKoniec = "KodNumKoniec";
        public const string KodOdcinekCount = "KodOdcinekCount";
        public const string KodEpoka = "KodEpoka";
        public const string KodMKm = "KodMKm";
        public const string KodMPierwszyPunkt = "KodMPierwszyPunkt";
        public const string KodMPrzypKm = "KodMPrzypKm";
        public const string KodMSystKm = "KodMSystKm";
        public const string KodWyrPopr = "KodWyrPopr";
        public const string KodMetadane = "KodMetadane";
        public const string KodOdcinekLiniNiw1 = "KodOdcinekLiniNiw1";
        /// <summary>
        /// Obligatoryjne is the only member here whose name has neither the Kod nor the Nazwa or
        /// XLink start.
        /// </summary>
        public const string Obligatoryjne = "Obligatoryjne";
        public const string KodKlasaOsn = "KodKlasaOsn";
        public const string KodNumerLinii = "KodNumerLinii";
        public const string KodFeatureMember = "KodFeatureMember";
        public const string NazwaFeature = "NazwaFeature";
        /// <summary>
        /// NazwaFeature and NazwaFeatureOS differ in value, so an exact match against one never
        /// matches the other.
        /// </summary>
        public const string NazwaFeatureOS = "NazwaFeatureOS";
        public const string KodUom = "KodUom";
        public const string XLinkArcrole = "XLinkArcrole";
    }
}
