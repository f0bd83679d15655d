/*
 * Flow action "valdaria.forceInit". It gives the shared force-init base the Valdaria enable
 * property and feature name. It chains to "open_valdaria_action" with subtype "skipRefresh", which
 * makes OpenValdariaAction skip its refresh.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.Valdaria.Actions
{
    [FlowAction("valdaria.forceInit")]
    public class ForceInitValdariaAction : ForceInitActionBase
    {
        public ForceInitValdariaAction(IClientProperties clientProperties, IFeatureFactory featureFactory) : base(clientProperties, featureFactory)
        {
        }

        protected override string FeatureCheckerPropertyName => "features.valdaria.enabled";

        protected override string FeatureName => "Valdaria";

        public override FlowActionDescription GetNextActionDescription()
        {
            // OpenValdariaAction compares its SubType with "skipRefresh" and does not refresh when
            // they match.
            return new FlowActionDescription("open_valdaria_action", "skipRefresh");
        }
    }
}
