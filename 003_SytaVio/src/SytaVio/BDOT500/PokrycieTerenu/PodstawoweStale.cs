/*
 * Holds the PokrycieTerenu names as public string constants in a static class, reached as
 * PodstawoweStale.name and copied into callers at compile time. The values are literals, not
 * nameof, so renaming a member leaves its text behind and the two can drift apart.
 */
namespace SytaVio.BDOT500.PokrycieTerenu
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class PodstawoweStale
    {
        public const string xml_rodzajObiektu = "xml_rodzajObiektu";
        public const string xml_idIIP = "xml_idIIP";
        public const string xml_poczatekWprowadzenieDoBazy = "xml_poczatekWprowadzenieDoBazy";
        public const string xml_czyObiektAktualny = "xml_czyObiektAktualny";
        public const string xml_czyObiektZakonczony = "xml_czyObiektZakonczony";
        public const string xml_poczatekWersjiObiektu = "xml_poczatekWersjiObiektu";
        public const string xml_informacjeOZmianachWBazie = "xml_informacjeOZmianachWBazie";
        public const string xml_koniecWersjiObiektu = "xml_koniecWersjiObiektu";
        /// <summary>
        /// Typ pairs such as xml_poczatekWersjiObiektuTyp sit beside the plain
        /// xml_poczatekWersjiObiektu, and each holds its own text.
        /// </summary>
        public const string xml_poczatekWersjiObiektuTyp = "xml_poczatekWersjiObiektuTyp";
        public const string xml_poczatekWprowadzenieDoBazyTyp = "xml_poczatekWprowadzenieDoBazyTyp";
        public const string xml_koniecWersjiObiektuTyp = "xml_koniecWersjiObiektuTyp";
        public const string xml_zrodlo = "xml_zrodlo";
        public const string xml_dataPomiaru = "xml_dataPomiaru";
        public const string xml_dokument = "xml_dokument";
        public const string xml_dodatkowyAtrybutTyp = "xml_dodatkowyAtrybutTyp";
        public const string xml_informacje = "xml_informacje";
        public const string xml_humanReadableText = "xml_humanReadableText";
        public const string xml_czasWprowadzeniaDoBazy = "xml_czasWprowadzeniaDoBazy";
        public const string xml_czasZapisu = "xml_czasZapisu";
        public const string xml_initiator = "xml_initiator";
        public const string xml_responsibleParty = "xml_responsibleParty";
        public const string xml_name = "xml_name";
        public const string xml_role = "xml_role";
        /// <summary>
        /// xml_rodzajPunkt and xml_rodzajPunktuOkreslonejWysokosci share their opening characters
        /// but are separate texts, so a starts-with test on the first would also match the second.
        /// </summary>
        public const string xml_rodzajPunkt = "xml_rodzajPunkt";
        public const string xml_rodzajPunktuOkreslonejWysokosci = "xml_rodzajPunktuOkreslonejWysokosci";
        public const string xml_geometria = "xml_geometria";
        public const string xml_rodzajUpraw = "xml_rodzajUpraw";
        public const string xml_BDZ_TerenUprawTrwalychITrawnik = "xml_BDZ_TerenUprawTrwalychITrawnik";
        /// <summary>
        /// przestrzenNazw is the only member here without the xml_ prefix.
        /// </summary>
        public const string przestrzenNazw = "przestrzenNazw";
        public const string xml_rodzajWodyPow = "xml_rodzajWodyPow";
        public const string xml_nazwa = "xml_nazwa";
        /// <summary>
        /// xml_nazwa_nilReason is its own literal, not built from xml_nazwa, so changing one leaves
        /// the other unchanged.
        /// </summary>
        public const string xml_nazwa_nilReason = "xml_nazwa_nilReason";
        public const string xml_BDZ_WodaPowierzchniowa = "xml_BDZ_WodaPowierzchniowa";
    }
}
