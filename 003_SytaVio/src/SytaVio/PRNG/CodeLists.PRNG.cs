namespace SytaVio.PRNG
{
    // Code lists with the members their callers name; each [Enum] name and value is the member's own identifier.
    public enum NG_KodJezykaEnumeration
    {
    }
}
