/*
 * Holds string constants in NazewnictwoKrotkieEGiB whose names are bare stems: object fields, the
 * Licznik and Mianownik pair, register names, validity bounds and Udzial members. Several stems
 * match EGiB_nazwy members without their suffix, such as StartObiekt and StartObiektCecha. Their
 * values differ, so the two classes are not interchangeable.
 */
namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class NazewnictwoKrotkieEGiB
    {
        public const string Identifier = "Identifier";
        public const string IdIIP = "IdIIP";
        public const string StartObiekt = "StartObiekt";
        public const string StartWersjaObiekt = "StartWersjaObiekt";
        public const string KoniecObiekt = "KoniecObiekt";
        public const string KoniecWersjaObiekt = "KoniecWersjaObiekt";
        public const string PodstawaPrawnaUtworzeniaWersjiObiektu = "PodstawaPrawnaUtworzeniaWersjiObiektu";
        public const string PodstawaPrawnaUsunieciaObiektu = "PodstawaPrawnaUsunieciaObiektu";
        public const string Dokument2 = "Dokument2";
        /// <summary>
        /// LicznikUlamkaOkreslajacegoWartoscUdzialu and MianownikUlamkaOkreslajacegoWartoscUdzialu
        /// differ only in their first word, so swapping them would still compile.
        /// </summary>
        public const string LicznikUlamkaOkreslajacegoWartoscUdzialu = "LicznikUlamkaOkreslajacegoWartoscUdzialu";
        public const string MianownikUlamkaOkreslajacegoWartoscUdzialu = "MianownikUlamkaOkreslajacegoWartoscUdzialu";
        public const string GrupaRejestrowa = "GrupaRejestrowa";
        public const string PodgrupaRej = "PodgrupaRej";
        public const string RodzajPrawa = "RodzajPrawa";
        public const string WaznoscOd = "WaznoscOd";
        public const string WaznoscDo = "WaznoscDo";
        public const string PodmiotUdzialuWlasnosci = "PodmiotUdzialuWlasnosci";
        public const string PrzedmiotUdzialuWlasnosci = "PrzedmiotUdzialuWlasnosci";
        /// <summary>
        /// The five Udzial members from UdzialWNieruchomosciWspolnej to UdzialWlasnosci are
        /// separate constants. UdzialWlasnosciOddzielnik, at the end, is another distinct one
        /// despite the shared stem.
        /// </summary>
        public const string UdzialWNieruchomosciWspolnej = "UdzialWNieruchomosciWspolnej";
        public const string UdzialZwiazany = "UdzialZwiazany";
        public const string UdzialWeWladaniuGruntem = "UdzialWeWladaniuGruntem";
        public const string UdzialGospNierSPLubJST = "UdzialGospNierSPLubJST";
        public const string UdzialWlasnosci = "UdzialWlasnosci";
        public const string Typ = "Typ";
        public const string Wartosc = "Wartosc";
        public const string Href = "Href";
        public const string UdzialWlasnosciOddzielnik = "UdzialWlasnosciOddzielnik";
    }
}
