namespace Raporty.BLEDY
{
    /// <summary>
    /// Report entry shown as text only (no map). Its members are those of IRaportDataInterface,
    /// which the ER_ classes implement explicitly.
    /// </summary>
    interface IRaportTextInterface : IRaportDataInterface
    {
    }
}
