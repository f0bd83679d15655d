/*
 * Flow action plinko.endCrmPopup that starts PlinkoEndOperation and returns the task from
 * StartOperation without awaiting it here.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Plinko.UI;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.Plinko.Actions
{
    [FlowAction("plinko.endCrmPopup")]
    [UsedImplicitly]
    public class PlinkoEndCrmAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return environment.Context.StartOperation<PlinkoEndOperation>();
        }
    }
}
