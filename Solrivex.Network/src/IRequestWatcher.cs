/*
 * Registration point for request listeners, with matching register and unregister calls.
 */
namespace Solrivex.Network.Api
{
    public interface IRequestWatcher
    {
        void RegisterListener(IRequestListener requestListener);

        void UnregisterListener(IRequestListener requestListener);
    }
}
