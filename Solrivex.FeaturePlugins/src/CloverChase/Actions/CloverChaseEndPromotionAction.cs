/*
 * Starts the Clover Chase end-promotion UI operation as a flow action. It skips the operation
 * while the active machine is "10100"; with no active machine the operation still starts.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.CloverChase.Actions
{
    [FlowAction("clover_chase_end_promotion")]
    public class CloverChaseEndPromotionAction : IFlowAction
    {
        private readonly IAppState _appState;

        public CloverChaseEndPromotionAction(
            IAppState appState
        )
        {
            _appState = appState;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The null check comes first, so Id is read only on a machine that exists.
            if (_appState.ActiveMachine == null || _appState.ActiveMachine.Id != "10100")
            {
                await environment.Context.StartOperation<UI.CloverChaseEndPromotionOperation>();
            }
        }
    }
}
