/*
 * Holds string constants shared across the program. Being const, each value is placed into the
 * calling code at compile time, so changing one here affects other assemblies only once they are
 * rebuilt. Several members share values with Queries, and some pairs differ only by a prefix, so
 * callers must pick the exact member.
 */
namespace SytaVio
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class Strings
    {
        public const string startObiekt = "startObiekt";
        public const string Pusta = "Pusta";
        public const string cyklZyciaObiektu = "cyklZyciaObiektu";
        public const string koniecObiekt = "koniecObiekt";
        /// <summary>
        /// idIIP and identyfikatorIIP have different values, so code comparing with one does not
        /// match the other.
        /// </summary>
        public const string idIIP = "idIIP";
        public const string identyfikatorIIP = "identyfikatorIIP";
        public const string iip = "iip";
        public const string asterisk = "asterisk";
        public const string identifier = "identifier";
        public const string boundedBy = "boundedBy";
        public const string istnienie = "istnienie";
        public const string zrodlo = "zrodlo";
        public const string dataPomiaru = "dataPomiaru";
        public const string sposobPozyskania = "sposobPozyskania";
        public const string informacjaDodatkowa = "informacjaDodatkowa";
        public const string idOperatu = "idOperatu";
        public const string podmiot = "podmiot";
        public const string dataAktualizacji = "dataAktualizacji";
        public const string uwagi = "uwagi";
        public const string poziomDostepnosci = "poziomDostepnosci";
        public const string nazwa = "nazwa";
        public const string kodKarto = "kodKarto";
        /// <summary>
        /// etykieta is distinct from KR_Etykieta further down, and krojPisma from KR_KrojPisma;
        /// only the exact member matches.
        /// </summary>
        public const string etykieta = "etykieta";
        /// <summary>
        /// geometria and rodzajSieci here have the same values as Queries.geometria and
        /// Queries.rodzajSieci, so either member yields equal text.
        /// </summary>
        public const string geometria = "geometria";
        public const string obudowa = "obudowa";
        public const string rodzajSieci = "rodzajSieci";
        public const string liczbaRur = "liczbaRur";
        public const string srednica = "srednica";
        public const string wymiarPionowy = "wymiarPionowy";
        public const string wymiarPoziomy = "wymiarPoziomy";
        public const string nieznanyElement = "nieznanyElement";
        public const string obudowaKomunikacyjna = "obudowaKomunikacyjna";
        public const string obudowaPrzewodu = "obudowaPrzewodu";
        public const string wykazBledow = "wykazBledow";
        public const string autor = "autor";
        public const string dataUtworzenia = "dataUtworzenia";
        public const string opis = "opis";
        public const string postacElektroniczna = "postacElektroniczna";
        public const string rodzajZawartosci = "rodzajZawartosci";
        public const string rozszerzenie = "rozszerzenie";
        public const string tytul = "tytul";
        public const string zasobSieciowy = "zasobSieciowy";
        public const string BT_Zbior = "BT_Zbior";
        public const string Undefined = "Undefined";
        /// <summary>
        /// GmdPrefix and GmdNameSpace are separate members with different values.
        /// </summary>
        public const string GmdPrefix = "GmdPrefix";
        public const string GmdNameSpace = "GmdNameSpace";
        public const string czcionka = "czcionka";
        public const string krojPisma = "krojPisma";
        public const string geometriaKarto = "geometriaKarto";
        public const string justyfikacja = "justyfikacja";
        public const string katObrotu = "katObrotu";
        public const string odnosnik = "odnosnik";
        public const string tekst = "tekst";
        /// <summary>
        /// KR_Etykieta and KR_KrojPisma have values of their own, distinct from etykieta and
        /// krojPisma.
        /// </summary>
        public const string KR_Etykieta = "KR_Etykieta";
        public const string kolor = "kolor";
        public const string kursywa = "kursywa";
        public const string nazwaCzcionki = "nazwaCzcionki";
        public const string podkreslenie = "podkreslenie";
        public const string pogrubienie = "pogrubienie";
        public const string wysCzcionki = "wysCzcionki";
        public const string KR_KrojPisma = "KR_KrojPisma";
    }
}
