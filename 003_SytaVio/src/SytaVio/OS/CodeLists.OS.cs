namespace SytaVio.OS
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum OS_KlasaOsnowy
    {
        [Enum("Trzecia", "Trzecia")]
        Trzecia
    }

    public enum OS_OdniesWys
    {
    }

    public enum OS_RodzajPunktu
    {
    }

    public enum OS_RodzajWys
    {
    }

    public enum OS_StanStabilizacji
    {
    }

    public enum OS_TypPunktu
    {
    }

    public enum OS_TypStabilizacji
    {
    }

    public enum OS_TypWyznWsp
    {
    }

    public enum OS_TypWyznWys
    {
    }

    public enum OS_TypZabudowy
    {
    }
}
