/*
 * Flow action keyed "hot_reels_end_promotion" that holds no state and only starts
 * HotReelsEndCrmOperation through the environment's operation context, awaiting that call.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.HotReels.UI;

namespace Solrivex.FeaturePlugins.HotReels.Actions
{
    [FlowAction("hot_reels_end_promotion")]
    public class HotReelsEndPromotionAction : IFlowAction
    {

        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<HotReelsEndCrmOperation>();
        }
    }
}
