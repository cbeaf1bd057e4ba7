namespace SytaVio.ModelPodstawowy
{
    /// <summary>
    /// The databases a file holds features of; Manager.SprawdzTypBazy combines them as flags.
    /// </summary>
    [System.Flags]
    public enum BT_Baza
    {
        [Enum(nameof(Null), nameof(Null))] Null = 0,
        [Enum(nameof(EGiB), nameof(EGiB))] EGiB = 1,
        [Enum(nameof(GESUT), nameof(GESUT))] GESUT = 2,
        [Enum(nameof(BDOT500), nameof(BDOT500))] BDOT500 = 4,
        [Enum(nameof(BDSOG), nameof(BDSOG))] BDSOG = 8,
        [Enum(nameof(RCiWN), nameof(RCiWN))] RCiWN = 16,
        [Enum(nameof(PRG), nameof(PRG))] PRG = 32,
        [Enum(nameof(PRNG), nameof(PRNG))] PRNG = 64
    }
}
