/*
 * Grand-prize popup view that exposes the share checkbox state and sets that state up on request.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicGrandPrizeRewardView : CandylandMagicPopupsGrandPrizePopupViewBase
    {
        public CandylandMagicGrandPrizeRewardView(Node root) : base(root)
        { }

        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // The change is queued through Game.MarshalAsync, which sends the up event before
            // applying the default state.
            Game.MarshalAsync(() =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}
