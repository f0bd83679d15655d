/*
 * Runs when the flow action named "open_fishing" is triggered, starting a FishingOpenOperation on
 * the environment's context and awaiting it.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Fishing.Operations;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Fishing.Actions
{
    [FlowAction("open_fishing")]
    public class OpenFishingAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<FishingOpenOperation>().ConfigureAwait(false);
        }
    }
}
