/*
 * Flow action plinko.popup that shows the Plinko popup only when the service is enabled, has state
 * and has time left. It refreshes the service first unless the description's subtype is
 * skipRefresh, which ForceInitPlinkoAction sets.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.FeaturePlugins.Plinko.UI;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.Plinko.Actions
{
    [FlowAction("plinko.popup")]
    [UsedImplicitly]
    public class PlinkoPopupAction : IFlowAction
    {
        private readonly IPlinkoService _plinkoService;
        private readonly FlowActionDescription _flowActionDescription;

        public PlinkoPopupAction(IPlinkoService plinkoService, FlowActionDescription flowActionDescription)
        {
            _plinkoService = plinkoService;
            _flowActionDescription = flowActionDescription;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_plinkoService.Enabled)
            {
                if (_flowActionDescription.SubType != "skipRefresh")
                {
                    await _plinkoService.Refresh().ConfigureAwait(false);
                }

                // This check runs after any refresh; a TimeToEnd of zero or less, such as for an
                // event that has just ended, finishes the action with no popup.
                if (_plinkoService.State != null && _plinkoService.TimeToEnd.TotalSeconds > 0)
                {
                    await environment.Context.StartOperation<PlinkoPopupOperation>().ConfigureAwait(false);
                }
            }
        }
    }
}
