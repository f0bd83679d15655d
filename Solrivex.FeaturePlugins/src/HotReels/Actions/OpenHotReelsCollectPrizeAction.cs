/*
 * Flow action keyed "open_hot_reels_collect_prize_action" that starts
 * HotReelsCollectPrizeOperation through StartChildOperation on the current operation context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.HotReels.UI;

namespace Solrivex.FeaturePlugins.HotReels.Actions
{
    [FlowAction("open_hot_reels_collect_prize_action")]
    public class OpenHotReelsCollectPrizeAction : IFlowAction
    {
        private readonly IAppState _appState;

        public OpenHotReelsCollectPrizeAction(IAppState appState)
        {
            _appState = appState;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // ConfigureAwait(false) is harmless here because nothing in Execute runs after the
            // await.
            await environment.Context.StartChildOperation<HotReelsCollectPrizeOperation>().ConfigureAwait(false);
        }
    }
}
