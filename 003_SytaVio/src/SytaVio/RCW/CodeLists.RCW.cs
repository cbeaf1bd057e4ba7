namespace SytaVio.RCW
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum RCW_CelWyceny
    {
    }

    public enum RCW_FunkcjaLokalu
    {
    }

    public enum RCW_PrzeznaczenieWMPZP
    {
    }

    public enum RCW_RodzajNieruchomosci
    {
    }

    public enum RCW_RodzajObciazenia
    {
    }

    public enum RCW_RodzajPrawa
    {
    }

    public enum RCW_RodzajRynku
    {
    }

    public enum RCW_RodzajTransakcji
    {
    }

    public enum RCW_RodzajUzytkuGruntowego
    {
    }

    public enum RCW_RodzajWartosci
    {
    }

    public enum RCW_StronaSprzedajacaKupujaca
    {
    }

    public enum RCW_UzbrojenieBudynkuLokalu
    {
    }

    public enum RCW_UzbrojenieDzialki
    {
    }

    public enum RCW_ZastosowanePodejscie
    {
    }
}
