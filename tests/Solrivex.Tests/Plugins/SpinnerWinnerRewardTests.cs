// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SpinnerWinner;
using Solrivex.FeaturePlugins.SpinnerWinner.Actions;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.UI;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The task campaign's reward step, on the service the feature registers: it claims a
    /// campaign whose tasks are all done and opens the reward screen with the game server's answer.
    /// </summary>
    [Collection("NetworkConfig")]
    public class SpinnerWinnerRewardTests
    {
        /// <summary>
        /// Both tasks have progress equal to goal (3 of 3 and 2 of 2), the state a campaign must be
        /// in before the reward step claims it.
        /// </summary>
        private const string TasksDone =
            "{\"tasks\":[{\"taskType\":\"BIGWIN_X_TIMES\",\"goal\":3,\"progress\":3},{\"taskType\":\"WIN_X_RESPINS\",\"goal\":2,\"progress\":2}],\"coins\":{\"coins\":5000},\"timeToEnd\":3600000}";
        /// <summary>
        /// The claim's answer: no tasks are left, there is a gift token and there is one coin
        /// reward.
        /// </summary>
        private const string Rewarded =
            "{\"tasks\":[],\"giftToken\":\"gift-1\",\"rewardsForCompletedCampaign\":[{\"rewardType\":\"coins\",\"rewardDTO\":{\"amount\":5000}}],\"timeToEnd\":3600000}";

        [Fact]
        public async Task ACampaignWhoseTasksAreDoneIsRewardedOnTheServersAnswer()
        {
            // The first body answers the state request made by Refresh, and the second answers the
            // reward claim.
            var server = new PluginServer(TasksDone, Rewarded);
            using (var container = FeatureJoins.Container(new SpinnerWinnerFeature(), server, new CelebrationUsers(),
                SpinnerWinnerConstants.ClientProperties.Enabled))
            {
                var service = container.Resolve<ISpinnerWinnerService>();
                await service.Refresh();
                // Runs the reward action in a recording lobby and gets back the operation types it
                // started, in order.
                var started = await ValdariaOpenBoardTests.StartedOperations.By(new RewardSpinnerWinnerIfNeededAction(service));

                Assert.Contains("getState", server.Received[0]);
                // The claim is the second request, sent only after the state fetched by Refresh
                // shows every task done.
                Assert.Contains("rewardUser", server.Received[1]);
                // The gift token in the state comes from the claim's answer, not from the first
                // state.
                Assert.Equal("gift-1", service.State.GiftToken);
                Assert.Equal(new[] { typeof(RewardSpinnerWinnerOperation) }, started);
            }
        }
    }
}
