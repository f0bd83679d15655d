/*
 * Adds and removes IAppResumeListener instances through register and unregister calls.
 */
namespace Solrivex.Features.Common
{
    public interface IAppResumeWatcher
    {
        void RegisterListener(IAppResumeListener listener);

        void UnregisterListener(IAppResumeListener listener);
    }
}
