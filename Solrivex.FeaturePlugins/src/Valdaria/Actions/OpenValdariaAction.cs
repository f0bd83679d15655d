/*
 * Opens the Valdaria board. It refreshes the manager unless the action's subtype is "skipRefresh".
 * It starts the next cycle when the active round is 4 and rewarded. It then starts
 * ValdariaBoardOperation, but only if state exists and time remains.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.FeaturePlugins.Valdaria.UI;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Valdaria.Actions
{
    [FlowAction("open_valdaria_action")]
    public class OpenValdariaAction : IFlowAction
    {
        private readonly IValdariaManager _valdariaManager;
        private readonly FlowActionDescription _flowActionDescription;

        public OpenValdariaAction(IValdariaManager valdariaManager, FlowActionDescription flowActionDescription)
        {
            _valdariaManager = valdariaManager;
            _flowActionDescription = flowActionDescription;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if(_flowActionDescription.SubType != "skipRefresh")
            {
                await _valdariaManager.Refresh();
            }

            // This runs before the state and time check, so that check sees the manager after
            // StartNextCycle completes.
            if(_valdariaManager.State != null && _valdariaManager.State.ActiveRound == 4 && _valdariaManager.State.Rewarded == true)
            {
                await _valdariaManager.StartNextCycle();
            }

            // With no state, or TimeToEnd at or below zero, the action ends without opening
            // anything.
            if(_valdariaManager.State == null || _valdariaManager.TimeToEnd.TotalMilliseconds <= 0)
            {
                return;
            }

            await environment.Context.StartOperation<ValdariaBoardOperation>().ConfigureAwait(false);
        }        
    }
}
