namespace Solrivex.Features.Toasts
{
    /// <summary>
    /// Toast shows when spins per minute limit exceeded for current user
    /// </summary>
    public class SpinPerMinuteLimitExceededToast : AwaitableToast
    {
        /// <summary>
        /// Stays up 8 seconds, longer than the default, and can still be awaited.
        /// </summary>
        protected override int GetDelay(ToastConfig config)
        {
            return 8000;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_banned_user();
        }

        protected override void HideToast(ToastsView view)
        {
            // Completes the awaited result before the view is hidden.
            base.HideToast(view);
            view.ToastSituations_hide();
        }
    }
}
