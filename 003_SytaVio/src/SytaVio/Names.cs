/*
 * Holds string constants in one static class, grouped by nested static classes: Ns, which holds
 * the GML and MODPOD classes, and Prefix. A caller reaches each value through its full path, such
 * as Names.Ns.MODPOD.Uri, and nothing here holds state or runs code. Because the values are const,
 * they are built into the calling code when it compiles, so another assembly sees a changed value
 * only after it is rebuilt.
 */
namespace SytaVio
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class Names
    {
        public const string gml_identifier = "gml_identifier";
        public const string AD_ReferencyjnyObiektPrzestrzenny_idIIP = "AD_ReferencyjnyObiektPrzestrzenny_idIIP";
        public const string AD_Adres_cyklZycia = "AD_Adres_cyklZycia";
        public const string AD_Adres_jednostkaAdministracyjna = "AD_Adres_jednostkaAdministracyjna";
        public const string AD_Adres_kodPocztowy = "AD_Adres_kodPocztowy";
        public const string AD_Adres_numerPorzadkowy = "AD_Adres_numerPorzadkowy";
        public const string AD_Adres_jednostkaPomocnicza = "AD_Adres_jednostkaPomocnicza";
        public const string AD_Adres_numerLokalu = "AD_Adres_numerLokalu";
        /// <summary>
        /// The value of AD_Adres is a prefix of each AD_Adres_ value, so a StartsWith test on it
        /// also matches those; only an exact comparison tells them apart.
        /// </summary>
        public const string AD_Adres = "AD_Adres";
        public const string Atr_jednostkaAdministracyjna = "Atr_jednostkaAdministracyjna";
        public const string Z = "Z";
        public const string Atr_kodPocztowy = "Atr_kodPocztowy";
        public const string Atr_numerPorzadkowy = "Atr_numerPorzadkowy";
        public const string Atr_numerLokalu = "Atr_numerLokalu";
        public const string aP_Obiekt = "aP_Obiekt";
        public const string AD_Adres_element = "AD_Adres_element";
        public const string Pr_FSDanychPrzestrzennych = "Pr_FSDanychPrzestrzennych";
        public const string AD_ObiektOgolny_cyklZycia = "AD_ObiektOgolny_cyklZycia";
        public const string AD_ObiektWersjonowany_cyklZycia = "AD_ObiektWersjonowany_cyklZycia";
        public const string GO_lokalnyId = "GO_lokalnyId";
        public const string iip_inspireId = "iip_inspireId";
        public const string AD_NazwaPospolita = "AD_NazwaPospolita";
        public const string AD_NazwaPospolita_nameAdjective = "AD_NazwaPospolita_nameAdjective";
        public const string AD_NazwaPospolita_nameNoun = "AD_NazwaPospolita_nameNoun";
        public const string AD_NazwaPospolita_przedrostek1 = "AD_NazwaPospolita_przedrostek1";
        public const string AD_NazwaPospolita_przedrostek2 = "AD_NazwaPospolita_przedrostek2";
        public const string AD_NazwaPospolita_idTERYT = "AD_NazwaPospolita_idTERYT";
        public const string AD_Endonim_Nazwwa = "AD_Endonim_Nazwwa";
        public const string AD_NazwaPospolita_numerPorzadkowy = "AD_NazwaPospolita_numerPorzadkowy";
        public const string Atr_nazwaGlownaCzesc = "Atr_nazwaGlownaCzesc";
        public const string Atr_nazwaCzesc = "Atr_nazwaCzesc";
        public const string Atr_przedrostek1Czesc = "Atr_przedrostek1Czesc";
        public const string Atr_przedrostek2Czesc = "Atr_przedrostek2Czesc";
        public const string Atr_idTERYT = "Atr_idTERYT";
        public const string E = "E";
        public const string gn = "gn";
        /// <summary>
        /// The text of AD_Endonim likewise begins every AD_Endonim_ value, including
        /// AD_Endonim_Endonim, which repeats the word but is a separate constant.
        /// </summary>
        public const string AD_Endonim = "AD_Endonim";
        public const string AD_Endonim_nameLengthOne = "AD_Endonim_nameLengthOne";
        public const string AD_Endonim_przymiotnik = "AD_Endonim_przymiotnik";
        public const string AD_Endonim_dopelniacz = "AD_Endonim_dopelniacz";
        public const string AD_Endonim_jezyk = "AD_Endonim_jezyk";
        public const string AD_Endonim_Endonim = "AD_Endonim_Endonim";
        public const string Atr_jezyk = "Atr_jezyk";
        public const string Atr_nazwa = "Atr_nazwa";
        public const string Atr_przymiotnik = "Atr_przymiotnik";
        public const string Atr_dopelniacz = "Atr_dopelniacz";
        public const string UnderScore = "UnderScore";
        /// <summary>
        /// gml_ID differs in both case and text from Ns.GML.id, whose value is the two letters
        /// "id", so the two are not interchangeable.
        /// </summary>
        public const string gml_ID = "gml_ID";
        public const string BT_ReferencyjnyObiektPrzestrzenny_Identyfikator = "BT_ReferencyjnyObiektPrzestrzenny_Identyfikator";
        /// <summary>
        /// Has the same text as XmlConstants.gml, so the two compare equal although they are
        /// separate members; the nested class Ns.GML is a different member, because C# names are
        /// case-sensitive.
        /// </summary>
        public const string gml = "gml";
        public const string AbstractObject = "AbstractObject";
        public const string g = "g";
        public const string AD_JednostkaPomocnicza = "AD_JednostkaPomocnicza";
        public const string AD_JednostkaPomocnicza_rodzaj = "AD_JednostkaPomocnicza_rodzaj";
        public const string Atr_rodzaj = "Atr_rodzaj";

        /// <summary>
        /// Ns only groups constants: as a static class it can't be instantiated, and its values are
        /// read as Names.Ns.GML.id or Names.Ns.MODPOD followed by a constant name.
        /// </summary>
        public static class Ns
        {
            public static class GML
            {
                /// <summary>
                /// The only member of Ns.GML.
                /// </summary>
                public const string id = "id";
            }

            /// <summary>
            /// Most of these values start with kr followed by a group such as krObiektKarto_,
            /// krKrojPisma_, krOpis_ or krLiniaWys_, so a prefix test on a group's start selects
            /// its members.
            /// </summary>
            public static class MODPOD
            {
                public const string krObiektKarto_etykieta = "krObiektKarto_etykieta";
                public const string krKrojPisma_KR_Etykieta = "krKrojPisma_KR_Etykieta";
                public const string krObiektKarto_geometriaKarto = "krObiektKarto_geometriaKarto";
                public const string krObiektKarto_katObrotu = "krObiektKarto_katObrotu";
                public const string krObiektKarto_kodKarto = "krObiektKarto_kodKarto";
                public const string krObiektKarto_mianownikSkali = "krObiektKarto_mianownikSkali";
                public const string krObiektKarto_parametr = "krObiektKarto_parametr";
                public const string krObiektKarto_uwagi = "krObiektKarto_uwagi";
                public const string krObiektKarto_warstwa = "krObiektKarto_warstwa";
                public const string krObiektKarto_obiektPrzedstawiany = "krObiektKarto_obiektPrzedstawiany";
                public const string referencjaDoObiektu_BT_ReferencjaDoObiektu = "referencjaDoObiektu_BT_ReferencjaDoObiektu";
                /// <summary>
                /// Its value extends krObiektKarto_obiektPrzedstawiany by one character, so a
                /// StartsWith test on the shorter constant matches both.
                /// </summary>
                public const string krObiektKarto_obiektPrzedstawiany1 = "krObiektKarto_obiektPrzedstawiany1";
                public const string krObiektKarto_KR_ObiektKarto = "krObiektKarto_KR_ObiektKarto";
                public const string pusty = "pusty";
                public const string krKrojPisma_KR_KrojPisma = "krKrojPisma_KR_KrojPisma";
                /// <summary>
                /// Ends the same way as krObiektKarto_KR_ObiektKarto but lacks the kr start, so an
                /// EndsWith test on KR_ObiektKarto matches both.
                /// </summary>
                public const string obiektKarto_KR_ObiektKarto = "obiektKarto_KR_ObiektKarto";
                /// <summary>
                /// This is a string constant, not a System.Uri object; inside MODPOD the plain name
                /// Uri refers to this constant, so the framework type has to be written as
                /// System.Uri there.
                /// </summary>
                public const string Uri = "Uri";
                public const string krKrojPisma_czcionka = "krKrojPisma_czcionka";
                public const string krOpis_KR_KrojPisma = "krOpis_KR_KrojPisma";
                public const string krOpis_idOpisu = "krOpis_idOpisu";
                public const string krOpis_opis = "krOpis_opis";
                public const string krOpis_KR_Opis = "krOpis_KR_Opis";
                public const string krFeature_geometriaKarto = "krFeature_geometriaKarto";
                /// <summary>
                /// opis_KR_Opis and krOpis_KR_Opis differ only in the kr start.
                /// </summary>
                public const string opis_KR_Opis = "opis_KR_Opis";
                public const string krLiniaWys_geometriaKarto = "krLiniaWys_geometriaKarto";
                public const string krLiniaWys_etykieta = "krLiniaWys_etykieta";
                public const string krLiniaWys_KR_Etykieta = "krLiniaWys_KR_Etykieta";
                public const string krLiniaWys_rodzajLinii = "krLiniaWys_rodzajLinii";
                public const string krLiniaWys_obiektyReferencyjne = "krLiniaWys_obiektyReferencyjne";
                public const string krLiniaWys_KR_LiniaWys = "krLiniaWys_KR_LiniaWys";
            }
        }

        /// <summary>
        /// Prefix.MODPOD is a string whose text is the word MODPOD; in code it is unrelated to the
        /// nested class Ns.MODPOD despite the shared name.
        /// </summary>
        public static class Prefix
        {
            public const string MODPOD = "MODPOD";
        }
    }
}
