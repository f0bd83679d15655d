/*
 * Temporary toast that shows the application-not-installed situation and hides it with the
 * matching situations-2 hide call.
 */
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public class AppNotInstallToast : TemporaryToast
    {
        protected override void ShowToast( ToastsView view )
        {
            view.ToastSituations2_application_not_installed();
        }

        protected override void HideToast( ToastsView view )
        {
            view.ToastSituations2_hide();
        }
    }
}
