namespace SytaVio.EGiB.DanePodmiotowe
{
    /// <summary>
    /// A subject known by a name (institution, marriage, group).
    /// </summary>
    public interface IPodmiotNazwany
    {
        string Nazwa { get; }
    }
}
