/*
 * Registered as flow action "snakesAndLadders.forceInit", it gives ForceInitActionBase the feature
 * name and enabling property to work with. It then names "snakesAndLadders.popup" as the next
 * action, the key SnakesAndLaddersMapAction is registered under.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.Actions
{
    [FlowAction("snakesAndLadders.forceInit")]
    public class ForceInitSnakesAndLaddersAction : ForceInitActionBase
    {
        protected override string FeatureName => "SnakesAndLadders";

        protected override string FeatureCheckerPropertyName => "features.snakesAndLadders.enabled";

        public ForceInitSnakesAndLaddersAction(
            IClientProperties clientProperties,
            IFeatureFactory featureFactory) :
            base(clientProperties, featureFactory)
        {
        }

        /// <summary>
        /// Chains to the map action that opens the popup.
        /// </summary>
        public override FlowActionDescription GetNextActionDescription() => new FlowActionDescription("snakesAndLadders.popup");
    }
}
