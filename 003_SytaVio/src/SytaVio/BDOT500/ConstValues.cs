/*
 * Holds the BDOT500 names as public string constants in a static class, which cannot be
 * instantiated and is reached as ConstValues.name. Because the constants are public const, each
 * value is copied into the compiled code of every caller, including other assemblies, and those
 * assemblies see a changed value only after they are rebuilt.
 */
namespace SytaVio.BDOT500
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class ConstValues
    {
        /// <summary>
        /// Pairs such as gml_startObiekt and startObiekt are separate constants with separate
        /// texts, so code that needs one form gets nothing from the other.
        /// </summary>
        public const string gml_startObiekt = "gml_startObiekt";
        public const string startObiekt = "startObiekt";
        public const string GmlId = "GmlId";
        public const string gml_cyklZyciaObiektu = "gml_cyklZyciaObiektu";
        public const string gml_koniecObiekt = "gml_koniecObiekt";
        public const string cyklZyciaObiektu = "cyklZyciaObiektu";
        public const string identifiedObject_properties = "identifiedObject_properties";
        public const string CT = "CT";
        public const string member = "member";
        public const string gml_dokument = "gml_dokument";
        public const string gml_idMaterialu = "gml_idMaterialu";
        public const string gml_informacja = "gml_informacja";
        public const string gml_dataPomiaru = "gml_dataPomiaru";
        public const string gml_zrodlo = "gml_zrodlo";
        public const string zrodlo = "zrodlo";
        public const string gml_rodzajPunkt = "gml_rodzajPunkt";
        public const string informacja = "informacja";
        public const string dokument = "dokument";
        public const string dataPomiaru = "dataPomiaru";
        public const string blokPodstawowy = "blokPodstawowy";
        public const string xlinkHref = "xlinkHref";
        public const string hashInLink = "hashInLink";
        public const string separator = "separator";
        public const string Id = "Id";
        public const string BT_IIP = "BT_IIP";
        public const string PT_IP = "PT_IP";
        public const string BDOTPrefix = "BDOTPrefix";
        public const string gml = "gml";
        public const string gmlUrl = "gmlUrl";
        public const string gml_identifier = "gml_identifier";
        public const string gml_boundedBy = "gml_boundedBy";
        public const string gml_name = "gml_name";
        public const string gml_geometria = "gml_geometria";
        public const string gml_Point = "gml_Point";
        /// <summary>
        /// geometria also exists in ArrayResource.StringResource with the same text. The two
        /// strings compare equal yet are separate constants, so editing one leaves the other as it
        /// was.
        /// </summary>
        public const string geometria = "geometria";
        /// <summary>
        /// gml_rodzajPunktu and gml_rodzajPunkt differ by a single letter and hold distinct texts.
        /// </summary>
        public const string gml_rodzajPunktu = "gml_rodzajPunktu";
        public const string rodzajPunktu = "rodzajPunktu";
        public const string gml_rzednaDolu = "gml_rzednaDolu";
        public const string gml_rzednaGory = "gml_rzednaGory";
        public const string unexpectedGMLElement = "unexpectedGMLElement";
        public const string rzednaDolu = "rzednaDolu";
        public const string rzednaGory = "rzednaGory";
        public const string lokalnyId = "lokalnyId";
        public const string BDZ_PunktOOkreslonejWysokosci = "BDZ_PunktOOkreslonejWysokosci";
    }
}
