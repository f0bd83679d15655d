/*
 * Flow action keyed "open_hot_reels_goal_achieved_action" that starts HotReelsGoalAchieveOperation
 * through StartChildOperation; ConfigureAwait(false) is used because nothing follows the await.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.HotReels.UI;

namespace Solrivex.FeaturePlugins.HotReels.Actions
{
    [FlowAction("open_hot_reels_goal_achieved_action")]
    public class OpenHotReelsGoalAchievedAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartChildOperation<HotReelsGoalAchieveOperation>().ConfigureAwait(false);
        }
    }
}
