/*
 * Holds string constants in the static partial class Dictionaries, some at top level and the rest
 * in three nested static classes reached by qualified names such as Dictionaries.Ciag.poziom.
 * Being const, every value can serve as a switch case label. Each value is also compiled into
 * every assembly that references it, so a changed value takes effect there only after that
 * assembly is rebuilt.
 */
namespace SytaVio
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static partial class Dictionaries
    {
        public const string GML_IDENTIFIER = "GML_IDENTIFIER";
        public const string GML_BOUNDEDBY = "GML_BOUNDEDBY";
        public const string GML_DESCRIPTION = "GML_DESCRIPTION";
        public const string SHP_GEOMETRIA_GEOM = "SHP_GEOMETRIA_GEOM";
        public const string geometria = "geometria";
        public const string BDZ_BDOT500 = "BDZ_BDOT500";
        public const string ciag = "ciag";
        public const string BDZnamespace = "BDZnamespace";
        public const string multyValue = "multyValue";
        public const string jezdnia = "jezdnia";

        /// <summary>
        /// Pairs each attribute with an _LABEL counterpart, e.g. poziom with poziom_LABEL, and adds
        /// LABEL, BDZattribute and nil. Jezdnia repeats these members, with equal values, except
        /// the rodzajCiagu pair.
        /// </summary>
        public static class Ciag
        {
            public const string LABEL = "LABEL";
            public const string poziom_LABEL = "poziom_LABEL";
            public const string poziom = "poziom";
            public const string rodzajCiagu_LABEL = "rodzajCiagu_LABEL";
            public const string rodzajCiagu = "rodzajCiagu";
            public const string materialNaw_LABEL = "materialNaw_LABEL";
            public const string materialNaw = "materialNaw";
            public const string rodzajKomun_LABEL = "rodzajKomun_LABEL";
            public const string rodzajKomun = "rodzajKomun";
            public const string BDZattribute = "BDZattribute";
            public const string nil = "nil";
        }

        /// <summary>
        /// Holds only _LABEL members, ten of them, with none of the unsuffixed counterparts that
        /// Ciag and Jezdnia have.
        /// </summary>
        public static class ObiektBDOT500
        {
            public const string idIIP_LABEL = "idIIP_LABEL";
            public const string startObiekt_LABEL = "startObiekt_LABEL";
            public const string cyklZyciaObiektu_LABEL = "cyklZyciaObiektu_LABEL";
            public const string zrodlo_LABEL = "zrodlo_LABEL";
            public const string dataPomiaru_LABEL = "dataPomiaru_LABEL";
            public const string koniecObiekt_LABEL = "koniecObiekt_LABEL";
            public const string dokument_LABEL = "dokument_LABEL";
            public const string idMaterialu_LABEL = "idMaterialu_LABEL";
            public const string informacja_LABEL = "informacja_LABEL";
            public const string rodzajPunkt_LABEL = "rodzajPunkt_LABEL";
        }

        public static class Jezdnia
        {
            public const string LABEL = "LABEL";
            public const string poziom_LABEL = "poziom_LABEL";
            public const string poziom = "poziom";
            public const string materialNaw_LABEL = "materialNaw_LABEL";
            public const string materialNaw = "materialNaw";
            public const string rodzajKomun_LABEL = "rodzajKomun_LABEL";
            public const string rodzajKomun = "rodzajKomun";
            public const string BDZattribute = "BDZattribute";
            public const string nil = "nil";
        }
    }
}
