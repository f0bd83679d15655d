/*
 * Flow action registered as plinko.forceInit that gives its base class the Plinko enable property
 * and feature name, then chains to plinko.popup with subtype skipRefresh, which makes
 * PlinkoPopupAction skip its refresh call.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;
using JetBrains.Annotations;

namespace Solrivex.FeaturePlugins.Plinko.Actions
{
    [FlowAction("plinko.forceInit")]
    [UsedImplicitly]
    public class ForceInitPlinkoAction : ForceInitActionBase
    {
        public ForceInitPlinkoAction(IClientProperties clientProperties, IFeatureFactory featureFactory) : base(clientProperties, featureFactory)
        {
        }

        protected override string FeatureCheckerPropertyName => "features.plinko.enabled";
        protected override string FeatureName => "Plinko";

        public override FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription("plinko.popup", "skipRefresh");
        }
    }
}
