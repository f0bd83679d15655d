/*
 * Plays the video-error toast on the Situations2 panel with the default delay. Only another
 * video-error toast qualifies for displacement.
 */
namespace Solrivex.Features.Toasts
{
    public class VideoErrorToast : TemporaryToast, IDisplaceSupport
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations2_video_error();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is VideoErrorToast;
        }
    }
}
