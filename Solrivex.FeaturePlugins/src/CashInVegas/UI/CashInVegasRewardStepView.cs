/*
 * Step reward popup view with one setup method per reward kind. Each method marshals to the game
 * thread, switches the popup to that kind's content and writes the formatted amount. Counted kinds
 * also choose a "one" or "many" text state, so 1 shows the singular text while 2 or 1.5 shows the
 * plural.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardStepView : CIVPopupsPopupWinViewBase
    {
        public CashInVegasRewardStepView(Node root) : base(root)
        {
        }

        public void SetupCoins(double rewardValue)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                content_coins_Sync(false);
                CoinsTxt.Text = NumberFormatter.Format(rewardValue);
            });
        }

        public void SetupWheel(double rewardValue, string wheelState) {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Any value of 1 or less, including 0, selects "one".
                G_wheelsText.SendEvent(rewardValue > 1 ? "many" : "one");
                content_g_wheels_Sync(false);
                Wheels.SendEvent(wheelState);
                GWheelsTxt.Text = NumberFormatter.Format(rewardValue);
            });
        }

        public void SetupFreeSpins(double rewardValue) {
            ContextMarshaller.Marshal(Game, () =>
            {
                Text.SendEvent(rewardValue > 1 ? "many" : "one");
                content_free_spins_Sync(false);
                FsTxt.Text = NumberFormatter.Format(rewardValue);
            });
        }

        public void SetupXpBooster(double rewardValue, TimeSpan duration) {
            ContextMarshaller.Marshal(Game, () =>
            {
                Xp_blastText.SendEvent(rewardValue > 1 ? "many" : "one");
                XpTxt.Text = NumberFormatter.Format(rewardValue);
                // Whole minutes only: 4 hours shows 240, and 90,500 ms (about 1.5 minutes) shows
                // 1.
                Minutes.Text = NumberFormatter.Format((int)duration.TotalMinutes);
                content_xp_blast_Sync(false);
                xpBadge_min_Sync(false);
            });
        }

        public void SetupContestBooster(double rewardValue) {
            ContextMarshaller.Marshal(Game, () =>
            {
                ContestText.SendEvent(rewardValue > 1 ? "many" : "one");
                content_contest_Sync(false);
                ContestTxt.Text = NumberFormatter.Format(rewardValue);
            });
        }
    }
}
