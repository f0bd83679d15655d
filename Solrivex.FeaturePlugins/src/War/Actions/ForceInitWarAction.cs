/*
 * Flow action "war.forceInit". It gives the force-init base class the War enabled-property key and
 * feature name, and always names "war.popup" as the next action, which WarMapAction handles.
 */
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.War.UI;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.War.Actions
{
    [FlowAction("war.forceInit")]
    public class ForceInitWarAction : ForceInitActionBase 
    {
        public ForceInitWarAction(IClientProperties clientProperties, IFeatureFactory featureFactory) : base(clientProperties, featureFactory)
        {
        }

        protected override string FeatureCheckerPropertyName => "features.war.enabled";
        protected override string FeatureName => "War";

        public override FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription("war.popup");
        }
    }
}
