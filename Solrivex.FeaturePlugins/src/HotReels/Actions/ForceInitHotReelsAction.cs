/*
 * Registers the flow action "hotReels.forceInit". It gives the base class the HotReels feature
 * name and the enable property key, and names "open_hot_reels_info_action" as the next flow step.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.HotReels.Actions
{
    [FlowAction("hotReels.forceInit")]
    class ForceInitHotReelsAction : ForceInitActionBase
    {
        public ForceInitHotReelsAction(IClientProperties clientProperties, IFeatureFactory featureFactory) : base(clientProperties, featureFactory)
        {
        }

        protected override string FeatureCheckerPropertyName => "features.hotReels.enabled";
        protected override string FeatureName => "HotReels";

        public override FlowActionDescription GetNextActionDescription()
        {
            // Matches the FlowAction key declared on OpenHotReelsInfoAction, so renaming either
            // string breaks the link between the two actions.
            return new FlowActionDescription("open_hot_reels_info_action");
        }
    }
}
