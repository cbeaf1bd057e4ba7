/*
 * Groups the Komunikacja names as constants in a static class nested inside the static
 * ArrayResource, so callers name them as ArrayResource.StringResource.name; the outer class holds
 * nothing else. The values are literals and are copied into each caller at compile time.
 */
namespace SytaVio.BDOT500.Komunikacja
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class ArrayResource
    {
        public static class StringResource
        {
            /// <summary>
            /// Z here and z further down are distinct texts, because string equality in C# is
            /// ordinal and case-sensitive; neither can stand in for the other.
            /// </summary>
            public const string Z = "Z";
            public const string element_gml_id = "element_gml_id";
            public const string element_gml_identifier = "element_gml_identifier";
            public const string element_BT_IdIIPw500 = "element_BT_IdIIPw500";
            public const string element_startObiekt = "element_startObiekt";
            public const string element_cyklZyciaObiektu = "element_cyklZyciaObiektu";
            public const string element_BT_Zrodlow500 = "element_BT_Zrodlow500";
            public const string element_geometria = "element_geometria";
            public const string element_poliliniaKierunkowa = "element_poliliniaKierunkowa";
            /// <summary>
            /// element_rodzajObKomun and rodzajObKomun hold different texts, so which one a caller
            /// compares against decides what it matches.
            /// </summary>
            public const string element_rodzajObKomun = "element_rodzajObKomun";
            public const string rodzajObKomun = "rodzajObKomun";
            public const string element_dataPomiaru = "element_dataPomiaru";
            public const string element_koniecObiekt = "element_koniecObiekt";
            public const string element_dokument = "element_dokument";
            public const string element_BT_IdMaterialu = "element_BT_IdMaterialu";
            public const string element_informacja = "element_informacja";
            public const string element_rodzajPunkt = "element_rodzajPunkt";
            public const string WlasciwoscNieznana_ObiektZwiazanyZKomunikacja = "WlasciwoscNieznana_ObiektZwiazanyZKomunikacja";
            public const string poliliniaKierunkowa = "poliliniaKierunkowa";
            /// <summary>
            /// geometria repeats a constant in ConstValues with the same text; editing one does not
            /// change the other.
            /// </summary>
            public const string geometria = "geometria";
            public const string tag_BDZ_ObiektBDOT500 = "tag_BDZ_ObiektBDOT500";
            public const string tag_obiektZwiazanyZKomunikacja = "tag_obiektZwiazanyZKomunikacja";
            public const string xnmsp_tkm = "xnmsp_tkm";
            public const string element_materialNaw = "element_materialNaw";
            public const string materialNaw = "materialNaw";
            public const string element_rodzajKomun = "element_rodzajKomun";
            public const string rodzajKomun = "rodzajKomun";
            public const string WlasciwoscNieznana_Plac = "WlasciwoscNieznana_Plac";
            public const string z = "z";
            public const string tag_plac = "tag_plac";
            public const string WlasciwoscNieznana_Kraweznik = "WlasciwoscNieznana_Kraweznik";
            public const string tag_kraweznik = "tag_kraweznik";
        }
    }
}
