using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Contribution.Dto;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The player's VIP tier as the lobby shows it: the server's tier order gives the tier index,
    /// a running "tierUp" promotion lifts it, and index 3 and above is a VIP tier.
    /// </summary>
    public class VipTierTests
    {
        /// <summary>The manager with the watchers for both the user's updates and the app's resume.</summary>
        static VipManager Manager(Watchers watchers) => new VipManager(null, null, new ClientProperties(), watchers, null, null, null, watchers);

        static VipManager Vip(int order, params VipPromotionDTO[] promotions)
        {
            var vip = Manager(new Watchers());
            vip.Initialize(new UserTierInfoResponse
            {
                CurrentTierPoints = new UserTierPointsRangeDTO { Order = order, Tier = "tier" + order },
                Promotions = new List<VipPromotionDTO>(promotions)
            });
            return vip;
        }

        static VipPromotionDTO TierUp(string count) => new VipPromotionDTO
        {
            Type = "tierUp",
            Params = new() { new() { Key = "tierUpCount", Value = count } }
        };

        [Fact]
        public void The_tier_index_follows_the_server_order_and_vip_starts_at_index_three()
        {
            var silver = Vip(3);
            Assert.Equal(2, silver.CurrentTierIndex);
            Assert.False(silver.IsVipTier);

            var gold = Vip(4);
            Assert.Equal(3, gold.CurrentTierIndex);
            Assert.True(gold.IsVipTier);
            Assert.True(gold.IsFirstVipTier);
        }

        [Fact]
        public void A_tier_up_promotion_lifts_the_real_tier_but_not_the_earned_one()
        {
            var vip = Vip(3, TierUp("2"));

            Assert.Equal(2, vip.CurrentTierIndex);
            Assert.Equal(4, vip.RealTierIndex);
        }

        [Fact]
        public void A_tier_up_promotion_without_a_usable_count_lifts_nothing()
        {
            Assert.Equal(2, Vip(3, TierUp("many")).RealTierIndex);
        }

        /// <summary>
        /// The manager listens for the app's pause and resume from its start, before the tier
        /// info has arrived; both then leave it waiting for the info.
        /// </summary>
        [Fact]
        public async Task A_cancelled_pause_or_a_resume_before_the_tier_info_arrives_is_harmless()
        {
            var watchers = new Watchers();
            Manager(watchers);
            var app = (IAppResumeListener)Assert.Single(watchers.Listeners);

            app.OnPauseCancelled();
            await app.OnAppResume();
        }

        [Fact]
        public void The_benefit_multiplier_reads_as_a_percent_increase()
        {
            Assert.Equal(25, 1.25.GetPercentIncrement(), 6);
            Assert.Equal(0, 1.0.GetPercentIncrement(), 6);
        }
    }
}
