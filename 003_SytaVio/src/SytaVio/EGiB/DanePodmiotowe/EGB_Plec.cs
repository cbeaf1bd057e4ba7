namespace SytaVio.EGiB.DanePodmiotowe
{
    /// <summary>
    /// Sex of a natural person, written as its number; members as the callers name them.
    /// </summary>
    public enum EGB_Plec
    {
        [Enum(nameof(_0_Mężczyzna), nameof(_0_Mężczyzna))] _0_Mężczyzna = 0,
        [Enum(nameof(_1_Kobieta), nameof(_1_Kobieta))] _1_Kobieta = 1
    }
}
