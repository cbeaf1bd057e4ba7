namespace SytaVio.PRNG
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier (shared/PLAN.md §3).
    public enum NG_KodJezykaEnumeration
    {
    }
}
