namespace SytaVio.ModelPodstawowy
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum BT_OznaczenieZasobu
    {
        [Enum("centralny", "centralny")]
        centralny,
        [Enum("kartoteka", "kartoteka")]
        kartoteka
    }

    public enum BT_RodzajElementu
    {
    }

    public enum BT_UkladGeod
    {
        [Enum("PUWPBG", "PUWPBG")]
        PUWPBG
    }

    public enum BT_UkladWys
    {
    }

    public enum DC_RodzajDokumentu
    {
        [Enum("wyciagZOperatuSzacunkowego", "wyciagZOperatuSzacunkowego")]
        wyciagZOperatuSzacunkowego
    }

    public enum DC_RodzajDokumentuKod
    {
    }

    public enum DC_StatusDokumentuKod
    {
    }

    public enum KR_RodzajLinii
    {
    }

    public enum KR_RodzajPktu
    {
    }
}
