namespace SytaVio.PZG
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum PZG_CelPracy
    {
    }

    public enum PZG_CharakterOb
    {
    }

    public enum PZG_KatArchiw
    {
    }

    public enum PZG_NazwaDok
    {
    }

    public enum PZG_NazwaMat
    {
    }

    public enum PZG_NosnikNieelektorniczny
    {
    }

    public enum PZG_OznCzesciZasobu
    {
    }

    public enum PZG_Postac
    {
    }

    public enum PZG_RodzajDostepu
    {
    }

    public enum PZG_RodzajPracy
    {
    }

    public enum PZG_SposobPozyskania
    {
    }

    public enum PZG_TypMaterialu
    {
    }
}
