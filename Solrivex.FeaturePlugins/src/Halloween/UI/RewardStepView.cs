/*
 * Step-reward popup view whose setup methods run on the game context, switch the prize state to
 * coins or free spins, and write the value with two decimals into the matching text field.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardStepView : HalloweenHlPopupsPopupWinViewBase
    {
        public RewardStepView(Node root) : base(root)
        {

        }

        public void SetupCoins(double rewardValue)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                PrizeStates_coins_Sync(false);
                PrizeTxt.Text = NumberFormatter.Format(rewardValue, 2);
            });
        }

        public void SetupFreeSpins(double rewardValue)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                PrizeStates_fs_Sync(false);
                FsTxt.Text = NumberFormatter.Format(rewardValue, 2);
            });
        }
    }
}
