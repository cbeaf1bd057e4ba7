/*
 * Another part of the partial ExtensionMethods class that adds only const strings. These members
 * share one scope with the class's other parts, so a name used here cannot be declared again in
 * them.
 */
namespace SytaVio
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static partial class ExtensionMethods
    {
        public const string N_NS_EGB_KonturUzytkuGruntowego = "N_NS_EGB_KonturUzytkuGruntowego";
        public const string N_idUzytku = "N_idUzytku";
        public const string N_lokalizacjaUzytku = "N_lokalizacjaUzytku";
        public const string N_geometria = "N_geometria";
        public const string N_NS_GML = "N_NS_GML";
        public const string N_Surface = "N_Surface";
        public const string N_Polygon = "N_Polygon";
        public const string N_ofu = "N_ofu";
        /// <summary>
        /// N_metadata3 and N_metadata2 differ only in their last digit, so swapping them still
        /// compiles but changes which text is used.
        /// </summary>
        public const string N_metadata3 = "N_metadata3";
        public const string BrakTekst = "BrakTekst";
        /// <summary>
        /// N_lokalizacjaUzytku is a prefix of this value, so a StartsWith test on the shorter value
        /// also matches this one; N_lokalizacjaKonturu and its _relation form overlap the same way.
        /// </summary>
        public const string N_lokalizacjaUzytku_relation = "N_lokalizacjaUzytku_relation";
        public const string N_EGB_KonturUzytkuGruntowego = "N_EGB_KonturUzytkuGruntowego";
        public const string N_konturUzytkuGruntowego = "N_konturUzytkuGruntowego";
        public const string N_properties_nilReason = "N_properties_nilReason";
        /// <summary>
        /// This differs from Tekst.hreff by one letter, so the two never compare equal.
        /// </summary>
        public const string href = "href";
        public const string ObrebPrefix = "ObrebPrefix";
        public const string N_NS_EGB_KonturKlasyfikacyjny = "N_NS_EGB_KonturKlasyfikacyjny";
        public const string N_idKonturu = "N_idKonturu";
        public const string N_lokalizacjaKonturu = "N_lokalizacjaKonturu";
        public const string N_ozu = "N_ozu";
        public const string N_ozk = "N_ozk";
        public const string N_oznaczenieTypuGleby = "N_oznaczenieTypuGleby";
        public const string N_metadata2 = "N_metadata2";
        public const string N_lokalizacjaKonturu_relation = "N_lokalizacjaKonturu_relation";
        public const string N_EGB_KonturKlasyfikacyjny = "N_EGB_KonturKlasyfikacyjny";
        public const string N_konturKlasyfikacyjny = "N_konturKlasyfikacyjny";
    }
}
