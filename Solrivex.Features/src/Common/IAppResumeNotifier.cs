/*
 * Asynchronously fires app resume; also takes pause and pause-cancel calls.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
    public interface IAppResumeNotifier
    {
        Task FireAppResume();

        void OnPaused();

        void OnPauseCancelled();
    }
}
