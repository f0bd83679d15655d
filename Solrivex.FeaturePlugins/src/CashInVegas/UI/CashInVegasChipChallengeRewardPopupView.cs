/*
 * Wraps the challenge completion popup scene for the reward controller; the constructor only hands
 * its root node to the base view.
 */
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChipChallengeRewardPopupView : CIVPopupschallengeCompletionPopupViewBase
    {
        public CashInVegasChipChallengeRewardPopupView(Node root) : base(root)
        {

        }
    }
}
