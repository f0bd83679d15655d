/*
 * Adds to the base popup view a sharing-state property and a helper that sets the share checkbox's
 * initial state.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardGrandPrizeView : HalloweenHlPopupsPopupMapCompletionViewBase
    {
        public RewardGrandPrizeView(Node root)
            : base(root)
        { }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // The checkbox changes are marshalled through Game.MarshalAsync; it is sent "up"
            // first, then Down is set to the requested default.
            Game.MarshalAsync(() =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}
