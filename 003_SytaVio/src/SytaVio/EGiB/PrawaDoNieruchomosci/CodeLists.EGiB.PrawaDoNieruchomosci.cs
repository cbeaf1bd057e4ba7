namespace SytaVio.EGiB.PrawaDoNieruchomosci
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum EGB_GrupaRej
    {
    }

    public enum EGB_PodgrupaRej
    {
        [Enum("_2", "_2")]
        _2
    }

    public enum EGB_RodzajPrawa
    {
    }

    public enum EGB_RodzajUprawnien
    {
    }

    public enum EGB_RodzajWladania
    {
        [Enum("InnyPosiadacz", "InnyPosiadacz")]
        InnyPosiadacz,
        [Enum("R", "R")]
        R
    }
}
