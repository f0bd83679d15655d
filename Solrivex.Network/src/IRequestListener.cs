/*
 * A request notifier paired with a filter for the requests it handles; IRequestWatcher registers
 * these.
 */
namespace Solrivex.Network.Api
{
    public interface IRequestListener : IRequestNotifier
    {
        IRequestFilter Filter { get; }
    }
}
