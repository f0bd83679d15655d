/*
 * Temporary toast shown when the high-roller room is closed for the player's tier; it shows and
 * hides through ToastsView methods.
 */
using Solrivex.Features.Toasts;

namespace Solrivex.Features.HighRollerRoom.UI
{
    public class HighRollerRoomUnavailableByTierToast : TemporaryToast
    {
        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations2_hide();
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations2_closed_high_roller_room_by_tier();
        }
    }
}
