/*
 * Temporary toast announcing that the high-roller room is closed; ToastsView methods show it and
 * hide it.
 */
using Solrivex.Features.Toasts;

namespace Solrivex.Features.HighRollerRoom.UI
{
    public class HighRollerRoomUnavailableToast : TemporaryToast
    {
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations2_closed_high_roller_room();
        }
    }
}
