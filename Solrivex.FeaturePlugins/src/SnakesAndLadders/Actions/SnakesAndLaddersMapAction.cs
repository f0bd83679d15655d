/*
 * Opens the Snakes and Ladders popup as flow action "snakesAndLadders.popup", but only while the
 * manager reports the feature enabled, with state loaded and time left.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Actions
{
    [FlowAction("snakesAndLadders.popup")]
    public class SnakesAndLaddersMapAction : IFlowAction
    {
        private readonly ISnakesAndLaddersManager _snakesAndLaddersManager;

        public SnakesAndLaddersMapAction(ISnakesAndLaddersManager snakesAndLaddersManager)
        {
            _snakesAndLaddersManager = snakesAndLaddersManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Any failed check ends the action quietly; for example, a TimeToEnd of zero or less
            // means the event is over, so no popup opens.
            if (!_snakesAndLaddersManager.Enabled || _snakesAndLaddersManager.State == null ||
                _snakesAndLaddersManager.TimeToEnd.TotalMilliseconds <= 0)
            {
                return;
            }
            
            await environment.Context.StartOperation<SnakesAndLaddersPopupOperation>().ConfigureAwait(false);
        }
    }
}
