/*
 * Four temporary toasts for game situations: all gifts sent, maximum invite reward, nobody to
 * invite and nobody to send gifts to. Each shows one situations message and hides with the shared
 * situations hide call.
 */
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public class ToastAllGiftsSent : TemporaryToast
    {
        protected override void ShowToast( ToastsView view )
        {
            view.ToastSituations_no_gifts();
        }

        protected override void HideToast( ToastsView view )
        {
            view.ToastSituations_hide();
        }
    }

    public class ToastMaxInviteReward : TemporaryToast
    {
        protected override void ShowToast( ToastsView view )
        {
            view.ToastSituations_max_reword();
        }

        protected override void HideToast( ToastsView view )
        {
            view.ToastSituations_hide();
        }

        /// <summary>
        /// Overrides the delay with a fixed 8000; the other three toasts here keep the base delay.
        /// </summary>
        protected override int GetDelay( ToastConfig config )
        {
            return 8000;
        }
    }

    /// <summary>
    /// ToastNobodyToInvite and ToastNobodyToSendGifts differ only in the view call that shows the
    /// message.
    /// </summary>
    public class ToastNobodyToInvite : TemporaryToast
    {
        protected override void ShowToast( ToastsView view )
        {
            view.ToastSituations_no_to_invite();
        }

        protected override void HideToast( ToastsView view )
        {
            view.ToastSituations_hide();
        }
    }

    public class ToastNobodyToSendGifts : TemporaryToast
    {
        protected override void ShowToast( ToastsView view )
        {
            view.ToastSituations_no_friends();
        }

        protected override void HideToast( ToastsView view )
        {
            view.ToastSituations_hide();
        }
    }
}
