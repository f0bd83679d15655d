/*
 * View for the popup shown when the turbo-win booster ends. SharingChecked reports whether the
 * share checkbox is pressed by reading its Down flag.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.TurboWin
{
    public class TimerEndTurboWinPopup : BoosterEndedTurboWinViewBase
    {
        public bool SharingChecked
        {
            get
            {
                return this.ShareChb.Down;
            }
        }

        public TimerEndTurboWinPopup(Node root) : base(root)
        {

        }
    }
}
