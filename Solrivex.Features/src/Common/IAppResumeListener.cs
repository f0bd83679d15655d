/*
 * Listener callbacks for pause, cancelled pause and asynchronous app resume.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
    public interface IAppResumeListener
    {
        void OnPaused();

        void OnPauseCancelled();

        Task OnAppResume();
    }
}
