/*
 * Supplies string constants in GeneratedConstants, grouped by name prefix into EGB_Obiekt_,
 * EGB_ObiektWersjonowany_, EGB_OgolnyObiekt_ and EGB_PunktGraniczny_ members, plus identifier and
 * GML names. Being const, they can serve as switch case labels and attribute arguments. Each value
 * is compiled into every referencing assembly, so a changed value takes effect there only after a
 * rebuild.
 */
namespace SytaVio.EGiB
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GeneratedConstants
    {
        /// <summary>
        /// The start and end fields appear twice, under an EGB_Obiekt_ and an
        /// EGB_ObiektWersjonowany_ prefix, as separate constants with different values. The
        /// StartWersja names also differ in spelling: StartWersjaObiektu against StartWersjaObiekt.
        /// </summary>
        public const string EGB_Obiekt_StartObiekt = "EGB_Obiekt_StartObiekt";
        public const string EGB_ObiektWersjonowany_StartObiekt = "EGB_ObiektWersjonowany_StartObiekt";
        /// <summary>
        /// Empty holds the text "Empty", not string.Empty, so it cannot stand in for an
        /// empty-string check.
        /// </summary>
        public const string Empty = "Empty";
        public const string EGB_Obiekt_StartWersjaObiektu = "EGB_Obiekt_StartWersjaObiektu";
        public const string EGB_Obiekt_KoniecObiektu = "EGB_Obiekt_KoniecObiektu";
        public const string EGB_Obiekt_KoniecWersjaObiektu = "EGB_Obiekt_KoniecWersjaObiektu";
        public const string EGB_ObiektWersjonowany_KoniecObiektu = "EGB_ObiektWersjonowany_KoniecObiektu";
        public const string EGB_ObiektWersjonowany_StartWersjaObiekt = "EGB_ObiektWersjonowany_StartWersjaObiekt";
        public const string EGiBId = "EGiBId";
        public const string EGiB_ = "EGiB_";
        public const string App = "App";
        public const string Separator = "Separator";
        public const string GML_id = "GML_id";
        public const string GML_metaDataProperty = "GML_metaDataProperty";
        public const string BT_Identyfikator = "BT_Identyfikator";
        public const string gml = "gml";
        public const string FeatureArrayProperty = "FeatureArrayProperty";
        public const string uri = "uri";
        public const string GML_identifier = "GML_identifier";
        /// <summary>
        /// EGB_OgolnyObiekt_ and EGB_PunktGraniczny_ members are interleaved here rather than
        /// grouped, so search by prefix when adding or renaming one.
        /// </summary>
        public const string EGB_OgolnyObiekt_PodstawaPrawnaUtworzeniaWersjiObiektu = "EGB_OgolnyObiekt_PodstawaPrawnaUtworzeniaWersjiObiektu";
        public const string EGB_OgolnyObiekt_PodstawaPrawnaUsunieciaObiektu = "EGB_OgolnyObiekt_PodstawaPrawnaUsunieciaObiektu";
        public const string EGB_OgolnyObiekt_Dokument2 = "EGB_OgolnyObiekt_Dokument2";
        public const string EGB_OgolnyObiekt_DodatkoweInformacje = "EGB_OgolnyObiekt_DodatkoweInformacje";
        public const string EGB_PunktGraniczny_IdPunktu = "EGB_PunktGraniczny_IdPunktu";
        public const string EGB_OgolnyObiekt_OznWMaterialeZrodlowym = "EGB_OgolnyObiekt_OznWMaterialeZrodlowym";
        public const string EGB_OgolnyObiekt_ZrodloDanychZRD = "EGB_OgolnyObiekt_ZrodloDanychZRD";
        public const string EGB_PunktGraniczny_BladPolowzeniaWzgOsnowy = "EGB_PunktGraniczny_BladPolowzeniaWzgOsnowy";
        public const string EGB_PunktGraniczny_KodStabilizacji = "EGB_PunktGraniczny_KodStabilizacji";
        public const string EGB_PunktGraniczny_KodRzeduGranicy = "EGB_PunktGraniczny_KodRzeduGranicy";
        public const string EGB_PunktGraniczny_CzyPunktNalezyDoSpornejGranicy = "EGB_PunktGraniczny_CzyPunktNalezyDoSpornejGranicy";
        public const string EGB_PunktGraniczny_geometria = "EGB_PunktGraniczny_geometria";
        public const string GML_Point = "GML_Point";
        public const string EGB_PunktGraniczny = "EGB_PunktGraniczny";
        /// <summary>
        /// nilReason differs from the NilReason type only in case; C# names are case-sensitive, so
        /// the two do not clash.
        /// </summary>
        public const string nilReason = "nilReason";
        public const string EGB_PunktGraniczny_en = "EGB_PunktGraniczny_en";
    }
}
