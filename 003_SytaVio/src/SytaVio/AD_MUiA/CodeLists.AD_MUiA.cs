namespace SytaVio.AD_MUiA
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum AD_RodzajJednostkiPomocniczej
    {
    }
}
