namespace SytaVio.EGiB.PodstawaPrawna
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum EGB_WyroznienieGospodarstwRolnychLesnych
    {
        [Enum("GospodarstwoLesne", "GospodarstwoLesne")]
        GospodarstwoLesne,
        [Enum("GospodarstwoRolne", "GospodarstwoRolne")]
        GospodarstwoRolne,
        [Enum("NieWyroznionaGRL", "NieWyroznionaGRL")]
        NieWyroznionaGRL,
        [Enum("_2", "_2")]
        _2
    }
}
