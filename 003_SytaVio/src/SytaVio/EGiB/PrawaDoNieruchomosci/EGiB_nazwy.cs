/*
 * Holds string constants in EGiB_nazwy whose names end in Cecha or cecha for attributes and
 * Zwiazek for links, plus the bare words Atrybut, Zwiazek, Przedmiot, Przestrzen,
 * PrawaDoNieruchomosci and UdzialWeWladaniu.
 */
namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class EGiB_nazwy
    {
        /// <summary>
        /// Suffix case varies, Cecha in IdentifierCecha against cecha in Rodzaj_cecha and
        /// RodzajWladaniacecha, so keep each spelling exactly; C# identifiers are case-sensitive.
        /// </summary>
        public const string IdentifierCecha = "IdentifierCecha";
        public const string IdIIPCecha = "IdIIPCecha";
        public const string StartObiektCecha = "StartObiektCecha";
        public const string StartWersjaObiektCecha = "StartWersjaObiektCecha";
        public const string KoniecObiektCecha = "KoniecObiektCecha";
        public const string KoniecWersjaObiektCecha = "KoniecWersjaObiektCecha";
        public const string PodstawaPrawnaUtworzeniaWersjiObiektuZwiazek = "PodstawaPrawnaUtworzeniaWersjiObiektuZwiazek";
        public const string PodstawaPrawnaUsunieciaObiektuZwiazek = "PodstawaPrawnaUsunieciaObiektuZwiazek";
        public const string DokumentZwiazek = "DokumentZwiazek";
        public const string Rodzaj_cecha = "Rodzaj_cecha";
        public const string LicznikUlamkaOkreslajacegoWartoscUdzialucecha = "LicznikUlamkaOkreslajacegoWartoscUdzialucecha";
        public const string MianownikUlamkaOkreslajacegoWartoscUdzialucecha = "MianownikUlamkaOkreslajacegoWartoscUdzialucecha";
        public const string PodgrupaRejCecha = "PodgrupaRejCecha";
        public const string WaznoscOdCecha = "WaznoscOdCecha";
        /// <summary>
        /// WaznoscDoCecha and WaznoscDoZwiazek are two separate constants for the same stem, one
        /// per suffix.
        /// </summary>
        public const string WaznoscDoCecha = "WaznoscDoCecha";
        /// <summary>
        /// PodmiotUdzialuWeWladaniuZwiazek and PrzedmiotUdzialuWladaniaZwiazek differ in more than
        /// their first word: the second lacks We.
        /// </summary>
        public const string PodmiotUdzialuWeWladaniuZwiazek = "PodmiotUdzialuWeWladaniuZwiazek";
        public const string PrzedmiotUdzialuWladaniaZwiazek = "PrzedmiotUdzialuWladaniaZwiazek";
        public const string Atrybut = "Atrybut";
        public const string WaznoscDoZwiazek = "WaznoscDoZwiazek";
        public const string Zwiazek = "Zwiazek";
        public const string RodzajWladaniacecha = "RodzajWladaniacecha";
        public const string Przedmiot = "Przedmiot";
        public const string PrawaDoNieruchomosci = "PrawaDoNieruchomosci";
        public const string Przestrzen = "Przestrzen";
        public const string UdzialWeWladaniu = "UdzialWeWladaniu";
    }
}
