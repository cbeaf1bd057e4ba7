/*
 * Holds const strings only, with no state or behaviour.
 */
namespace SytaVio.GESUT
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class EGESUT
    {
        /// <summary>
        /// This differs from Tekst.idIIP only in the case of its first letter, so an ordinal
        /// comparison finds them unequal and an OrdinalIgnoreCase comparison finds them equal.
        /// </summary>
        public const string IdIIP = "IdIIP";
        public const string IdMaterialu = "IdMaterialu";
        public const string SystemOdniesieniaWysokosci = "SystemOdniesieniaWysokosci";
        public const string RodzajRuroci = "RodzajRuroci";
        public const string Sredniowysokosciowy = "Sredniowysokosciowy";
        public const string WarstwaSkladowaId = "WarstwaSkladowaId";
        public const string Zrodlo = "Zrodlo";
        public const string IdZrodla = "IdZrodla";
        public const string DataPublikacji = "DataPublikacji";
        public const string Konserwator = "Konserwator";
        public const string IstotnoscObiektu = "IstotnoscObiektu";
        public const string PPP = "PPP";
        public const string Geometria = "Geometria";
        public const string RzednaDolu = "RzednaDolu";
        public const string RzednaGory = "RzednaGory";
        public const string GES_PunktOOkreslonejWysokosci = "GES_PunktOOkreslonejWysokosci";
        public const string PunktPomiarowySzczegolowSieciWodociagowej = "PunktPomiarowySzczegolowSieciWodociagowej";
        public const string GESNS = "GESNS";
        /// <summary>
        /// Holds the same text as Nazwy.Właściwość.Srednica, so the two compare equal although they
        /// belong to different classes. Neither equals Nazwy.Właściwość.Średnica.
        /// </summary>
        public const string Srednica = "Srednica";
        public const string TypWodoc = "TypWodoc";
        public const string OBOWIAZKOWY = "OBOWIAZKOWY";
        public const string Wiazka = "Wiazka";
        public const string LiczbaPrzewodow = "LiczbaPrzewodow";
    }
}
