/*
 * Force-init flow action for Lucky Clover Chase that gives ForceInitActionBase the enabling
 * property and the feature name. It does no extra initialization and names start_clover_chase with
 * "showInfo" as the next action.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.CloverChase.Actions
{
    [FlowAction("cloverChase.forceInit")]
    public class ForceInitCloverChaseAction : ForceInitActionBase
    {
        public ForceInitCloverChaseAction(
            IClientProperties clientProperties,
            IFeatureFactory featureFactory
        ) : base(clientProperties, featureFactory)
        {
        }

        protected override string FeatureCheckerPropertyName => "features.luckyCloverChase.enabled";

        protected override string FeatureName => "LuckyCloverChase";

        protected override Task InitFeature(IExecutionEnvironment environment)
        {
            return Task.FromResult(true);
        }

        public override FlowActionDescription GetNextActionDescription()
        {
            // "showInfo" is the value StartCloverChaseAction compares its SubType against before
            // it chains to the info popup.
            return new FlowActionDescription("start_clover_chase", "showInfo");
        }
    }
}
