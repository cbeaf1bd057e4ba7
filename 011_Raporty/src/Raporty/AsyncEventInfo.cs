/*
 * Delegate signatures for report progress and completion; the async and sync progress handlers
 * share one argument type.
 */
namespace Raporty
{
    public delegate void AsyncRaportProgressEventHandler(object sender, RaportProviderProgresEventArgs e);
    public delegate void AsyncRaportFinishedEventHandler(object sender, RaportFinishedEventArgs e);
    public delegate void SyncRaportProgressEventHandler(object sender, RaportProviderProgresEventArgs e);
}
