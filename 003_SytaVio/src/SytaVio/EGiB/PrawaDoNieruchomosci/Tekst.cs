/*
 * Holds compile-time string constants and nothing else, with no state, no methods and no order of
 * use.
 */
namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class Tekst
    {
        /// <summary>
        /// A const is copied into every assembly that reads it when that assembly is built, so a
        /// changed value here reaches another assembly only after it is rebuilt.
        /// </summary>
        public const string timePosition = "timePosition";
        public const string beginLifespanVersion = "beginLifespanVersion";
        public const string identifier = "identifier";
        public const string idIIP = "idIIP";
        public const string startObiekt = "startObiekt";
        public const string koniecObiekt = "koniecObiekt";
        public const string podstawaPrawnaUtworzeniaWersjiObiektu = "podstawaPrawnaUtworzeniaWersjiObiektu";
        public const string podstawaPrawnaUsunieciaObiektu = "podstawaPrawnaUsunieciaObiektu";
        public const string dokument2 = "dokument2";
        public const string idJednostkiRejestrowej = "idJednostkiRejestrowej";
        public const string lokalizacjaJrg = "lokalizacjaJrg";
        public const string wyroznienieGospodarstwRolnychLesnych = "wyroznienieGospodarstwRolnychLesnych";
        public const string PoleAtrybut = "PoleAtrybut";
        public const string WartoscPustego = "WartoscPustego";
        public const string EGB_JednostkaRejestrowaGruntow = "EGB_JednostkaRejestrowaGruntow";
        public const string WartoscObowiazkowa = "WartoscObowiazkowa";
        public const string aaMiejsceOpisu = "aaMiejsceOpisu";
        public const string EGB_OgolnyObiekt = "EGB_OgolnyObiekt";
        public const string gml = "gml";
        /// <summary>
        /// The value "hreff" has two f's, so it never equals ExtensionMethods.href under any string
        /// comparison, and the two cannot stand in for each other.
        /// </summary>
        public const string hreff = "hreff";
        public const string lokalizacjaJrb = "lokalizacjaJrb";
        public const string jrgZwiazanaZJrb = "jrgZwiazanaZJrb";
        public const string EGB_JednostkaRejestrowaBudynkow = "EGB_JednostkaRejestrowaBudynkow";
        public const string BT_SKJadowa = "BT_SKJadowa";
        public const string hash = "hash";
        public const string EGB_JednostkaRejestrowaLokali = "EGB_JednostkaRejestrowaLokali";
        public const string PoleJRSkladowa = "PoleJRSkladowa";
        public const string prefixBT = "prefixBT";
        /// <summary>
        /// This value is a prefix of EGB_JednostkaRejestrowaGruntow,
        /// EGB_JednostkaRejestrowaBudynkow and EGB_JednostkaRejestrowaLokali. A StartsWith test
        /// against it matches all three, while an equality test matches none of them.
        /// </summary>
        public const string EGB_JednostkaRejestrowa = "EGB_JednostkaRejestrowa";
    }
}
