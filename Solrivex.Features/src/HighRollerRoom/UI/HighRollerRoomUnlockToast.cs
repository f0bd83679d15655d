/*
 * A temporary toast that shows and hides the high roller unlock element on the toasts view for a
 * duration fixed at construction.
 */
using System.Collections.Generic;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.Features.HighRollerRoom.UI
{
    public class HighRollerRoomUnlockToast : TemporaryToast
    {
        private readonly int _highRollerRoomUnlockTooltipDuration;

        public HighRollerRoomUnlockToast(int highRollerRoomUnlockTooltipDuration)
        {
            _highRollerRoomUnlockTooltipDuration = highRollerRoomUnlockTooltipDuration;
        }

        /// <summary>
        /// An empty list gives the toast no close buttons.
        /// </summary>
        protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view) => new List<ButtonNode>();

        /// <summary>
        /// The config argument is ignored; every instance uses the duration it was built with.
        /// </summary>
        protected override int GetDelay(ToastConfig config) => _highRollerRoomUnlockTooltipDuration;

        protected override void ShowToast(ToastsView view)
        {
            view.ShowHighRollerUnlock();
        }
        
        protected override void HideToast(ToastsView view)
        {
            view.HideHighRollerUnlock();
        }
    }
}
