/*
 * Extends the win popup view with a sharing checkbox. SharingChecked reads the checkbox's Down
 * flag, and ShowSharingCheckbox activates the checkbox on the game context and applies the
 * default.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public class ProgressiveJackpotWinView : WinJackpotViewBase
    {
        public ProgressiveJackpotWinView(Node root) : base(root)
        {
        }

        public bool SharingChecked
        {
            get { return ShareCheckbox.Down; }
        }

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Change state to active
                _shareCheckbox.SendEvent("up");
                // Assigned after the "up" event, so the default is the last state written.
                _shareCheckbox.Down = sharingDefault; // Default from backend
            });
        }
    }
}
