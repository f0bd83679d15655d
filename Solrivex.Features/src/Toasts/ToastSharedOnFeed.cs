/*
 * Timed shared-video toast on the Situations2 panel, with the default delay and both close
 * buttons.
 */
namespace Solrivex.Features.Toasts
{
    public class ToastSharedOnFeed : TemporaryToast
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations2_shared_video();
        }
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }
    }
}
