/*
 * View for the challenge reward popup, adding nothing to its base beyond the constructor.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
    public class XmasMagicChallengeRewardPopupView : ChristmasMagicPopupsCompletingChallengeViewBase
    {
        public XmasMagicChallengeRewardPopupView(Node root) : base(root)
        {
        }
    }
}
