namespace SytaVio
{
    /// <summary>
    /// Error weight; the catalogue and the quality-model templates give it by member name.
    /// </summary>
    public enum WagaBledu
    {
        krytyczny,
        niekrytyczny,
        ostrzezenie,
        Ostrzezenie,
        OstrzezenieKrytyczne,
        Krytyczny,
        Bardzo_Istotny,
        Istotny,
        Wzgledny_3,
        Pomocniczy,
        Informacja,
        Kontrolna,
        kontrolaManualna,
        KontrolaManualna,
        brak_mozliwosci_kontroli_automatycznej,
        brakOceny,
        uwaga,
        Wysoka,
        WN,
        O,
        ERROR,
        WARNING,
        INFO
    }

    /// <summary>
    /// Error category; the catalogue gives it by member name.
    /// </summary>
    public enum KategoriaBledu
    {
        bladWalidacjiXSD,
        brakAtrybutu,
        brakObiektu,
        nieznanyAtrybut,
        NieudaneWczytywanieFeatureMember
    }
}
