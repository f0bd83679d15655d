/*
 * Bag reward view with a share checkbox. SharingChecked reads the checkbox's pressed state.
 * ShowSharingCheckbox runs its set-up through Game.MarshalAsync, where an "up" event comes before
 * the default pressed state is applied.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
    public class XmasMagicBagRewardView : ChristmasMagicPopupsCompletingBagViewBase
    {
        public bool SharingChecked => ShareChb.Down;

        public XmasMagicBagRewardView(Node root) : base(root)
        {
        }

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            base.Game.MarshalAsync(() => 
            {
                // Node UI forces checkbox to react on default setting
                ShareChb.SendEvent("up"); 
                ShareChb.Down = sharingDefault; 
            });
        }
    }
}
