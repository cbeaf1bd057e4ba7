/*
 * Holds string constants in GUGiK_GML_8_4, grouped by prefix into ObiektWersjonowany_,
 * EGB_OperatTechniczny_ and EGB_Zmiana_ members, plus namespace and attribute names, all usable as
 * switch case labels.
 */
namespace SytaVio.EGiB.PodstawaPrawna
{
    // The texts behind these names are not in the source: each value is its own member name.
    public static class GUGiK_GML_8_4
    {
        public const string GmlIdentifier = "GmlIdentifier";
        public const string ObiektPrzestrzenny_IdIIP = "ObiektPrzestrzenny_IdIIP";
        /// <summary>
        /// The ObiektWersjonowany_ members use the short forms StartObiekt and KoniecObiekt, unlike
        /// the EGB_Obiekt_ names in GeneratedConstants, and the two sets hold different values.
        /// </summary>
        public const string ObiektWersjonowany_StartObiekt = "ObiektWersjonowany_StartObiekt";
        public const string ObiektWersjonowany_StartWersjaObiekt = "ObiektWersjonowany_StartWersjaObiekt";
        public const string ObiektWersjonowany_KoniecObiekt = "ObiektWersjonowany_KoniecObiekt";
        public const string ObiektWersjonowany_KoniecWersjaObiekt = "ObiektWersjonowany_KoniecWersjaObiekt";
        public const string EGB_OperatTechniczny_DataSporzadzenia = "EGB_OperatTechniczny_DataSporzadzenia";
        public const string EGB_OperatTechniczny_NazwaTworcy = "EGB_OperatTechniczny_NazwaTworcy";
        public const string EGB_OperatTechniczny_OpisOperatu = "EGB_OperatTechniczny_OpisOperatu";
        public const string EGB_OperatTechniczny_DataPrzyjeciaDoPZGIK = "EGB_OperatTechniczny_DataPrzyjeciaDoPZGIK";
        public const string EGB_OperatTechniczny_IdentyfikatorOperatuWgPZGIK = "EGB_OperatTechniczny_IdentyfikatorOperatuWgPZGIK";
        /// <summary>
        /// _EGB_OperatTechniczny and EGB_OperatTechniczny differ only by the leading underscore and
        /// are distinct constants with distinct values; the same holds for _EGB_Zmiana and
        /// EGB_Zmiana.
        /// </summary>
        public const string _EGB_OperatTechniczny = "_EGB_OperatTechniczny";
        /// <summary>
        /// AtrybutBrakuDanychAtrybut and AtrybutObowiazkowyAtrybut share both prefix and suffix, so
        /// check the middle word when choosing one.
        /// </summary>
        public const string AtrybutBrakuDanychAtrybut = "AtrybutBrakuDanychAtrybut";
        public const string AtrybutObowiazkowyAtrybut = "AtrybutObowiazkowyAtrybut";
        public const string FeatureMemberElement = "FeatureMemberElement";
        public const string EGB_OperatTechniczny = "EGB_OperatTechniczny";
        public const string DefaultNamespace = "DefaultNamespace";
        public const string EGB_Zmiana_StartObiekt = "EGB_Zmiana_StartObiekt";
        /// <summary>
        /// ObiektPrzestrzenny_StartObiekt sits among the Zmiana members but is separate from
        /// ObiektWersjonowany_StartObiekt and has its own value.
        /// </summary>
        public const string ObiektPrzestrzenny_StartObiekt = "ObiektPrzestrzenny_StartObiekt";
        public const string EGB_Zmiana_DataAkceptacjiZmiany = "EGB_Zmiana_DataAkceptacjiZmiany";
        public const string EGB_Zmiana_DataPrzyjeciaZgloszeniaZmiany = "EGB_Zmiana_DataPrzyjeciaZgloszeniaZmiany";
        public const string EGB_Zmiana_NrZmiany = "EGB_Zmiana_NrZmiany";
        public const string EGB_Zmiana_OpisZmiany = "EGB_Zmiana_OpisZmiany";
        public const string EGB_Zmiana_Dokument1 = "EGB_Zmiana_Dokument1";
        public const string ObiektReferencyjny_Identyfikator = "ObiektReferencyjny_Identyfikator";
        public const string _EGB_Zmiana = "_EGB_Zmiana";
        public const string EGB_Zmiana = "EGB_Zmiana";
        public const string XlinkNamespace = "XlinkNamespace";
        public const string GMLIdNamespacePrefix = "GMLIdNamespacePrefix";
    }
}
