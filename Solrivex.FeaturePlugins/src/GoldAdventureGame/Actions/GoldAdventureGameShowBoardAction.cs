/*
 * Flow action that awaits starting the gold adventure board operation, but only while the feature
 * is enabled, has state and has time left. Otherwise it returns at once without showing anything.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.FeaturePlugins.GoldAdventureGame.UI;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Actions
{
    [FlowAction("goldAdventureGame.boardGame")]
    public class GoldAdventureGameShowBoardAction : IFlowAction
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;

        public GoldAdventureGameShowBoardAction(IGoldAdventureGameService goldAdventureGameService)
        {
            _goldAdventureGameService = goldAdventureGameService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // A TimeToEnd of zero or less counts as no time left, so the board is not opened.
            if (!_goldAdventureGameService.Enabled || _goldAdventureGameService.State == null ||
                _goldAdventureGameService.TimeToEnd.TotalMilliseconds <= 0) return;

            await environment.Context.StartOperation<GoldAdventureGameBoardOperation>().ConfigureAwait(false);
        }
    }
}
