/*
 * A win popup view that exposes the sharing checkbox's Down state and sets its default on the
 * game's context.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.SideBet.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    public class SideBetWinPopupView : SideBetPopupsCompletedPopupViewBase
    {
        public SideBetWinPopupView(Node root) :
            base(root)
        {
        }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // Runs through ContextMarshaller on the game. The "up" event is sent to the checkbox
            // before Down is set to the default.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}
