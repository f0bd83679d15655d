/*
 * Flow action "valdaria_end_promotion" that starts ValdariaEndCrmOperation and completes when that
 * operation completes.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Valdaria.UI;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Valdaria.Actions
{
    [FlowAction("valdaria_end_promotion")]
    public class ValdariaEndPromotionAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<ValdariaEndCrmOperation>();
        }
    }
}
