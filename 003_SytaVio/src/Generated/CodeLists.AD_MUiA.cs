namespace SytaVio.AD_MUiA
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier (shared/PLAN.md §3).
    public enum AD_RodzajJednostkiPomocniczej
    {
    }
}
