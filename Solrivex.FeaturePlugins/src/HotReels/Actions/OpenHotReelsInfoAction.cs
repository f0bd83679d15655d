/*
 * Flow action named as the next step of hotReels.forceInit; it returns the task from starting
 * HotReelsInfoOperation directly instead of awaiting it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.HotReels.UI;

namespace Solrivex.FeaturePlugins.HotReels.Actions
{
    [FlowAction("open_hot_reels_info_action")]
    public class OpenHotReelsInfoAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return environment.Context.StartOperation<HotReelsInfoOperation>();
        }

    }
}
