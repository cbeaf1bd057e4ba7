/*
 * Holds string constants in one static class, so every query that names them uses the same text.
 * Some members differ only in the case of the first letter, and these stay distinct wherever text
 * is compared with case, as by the default string equality in C#.
 */
namespace SytaVio.Properties
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class Queries
    {
        public const string Z = "Z";
        public const string LO_ = "LO_";
        public const string BasicPersistentState = "BasicPersistentState";
        public const string trangId = "trangId";
        public const string identyfikator = "identyfikator";
        public const string poczatekWersjiObiektu = "poczatekWersjiObiektu";
        public const string koniecWersjiObiektu = "koniecWersjiObiektu";
        public const string inspirepartitionid = "inspirepartitionid";
        public const string DokumentInspire = "DokumentInspire";
        public const string Zrodlo = "Zrodlo";
        public const string Eksploatacja_ = "Eksploatacja_";
        public const string katastrGML_ = "katastrGML_";
        public const string terytGML_ = "terytGML_";
        public const string ostOperacjaEwid = "ostOperacjaEwid";
        public const string iipp_PopElNizSytDys = "iipp_PopElNizSytDys";
        public const string Etap = "Etap";
        public const string Istnienie = "Istnienie";
        public const string x_Breakline = "x_Breakline";
        public const string x_LOD = "x_LOD";
        public const string x_epsg = "x_epsg";
        /// <summary>
        /// Has the same value as Strings.geometria, so the two constants compare equal.
        /// </summary>
        public const string geometria = "geometria";
        public const string Surface = "Surface";
        public const string Polygon = "Polygon";
        public const string Obj = "Obj";
        /// <summary>
        /// rodzajBud and RodzajBud differ only in their first letter's case; a case-insensitive
        /// comparison treats them as one name.
        /// </summary>
        public const string rodzajBud = "rodzajBud";
        public const string RodzajBud = "RodzajBud";
        /// <summary>
        /// rodzajSieci has the same value as Strings.rodzajSieci; RodzajSieci on the next line
        /// differs from it only in case.
        /// </summary>
        public const string rodzajSieci = "rodzajSieci";
        public const string RodzajSieci = "RodzajSieci";
        public const string SkladowaObiektu = "SkladowaObiektu";
        public const string z = "z";
        public const string GESk_ = "GESk_";
        public const string BudowlaPodziemna = "BudowlaPodziemna";
        public const string _T = "_T";
        public const string skladowa = "skladowa";
        public const string ObiektGESUT_zrodloDanychGESPMapa = "ObiektGESUT_zrodloDanychGESPMapa";
        public const string ObiektGESUT_sposobEksploatacji = "ObiektGESUT_sposobEksploatacji";
        public const string KorytarzPrzesylowy = "KorytarzPrzesylowy";
    }
}
