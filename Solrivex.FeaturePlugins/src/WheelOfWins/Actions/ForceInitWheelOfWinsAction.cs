/*
 * Flow action named wheelOfWins.forceInit. It gives ForceInitActionBase the WheelOfWins feature
 * name and its enable-property key, then names wheelOfWins.popup as the next action.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.WheelOfWins.Actions
{
    [FlowAction("wheelOfWins.forceInit")]
    public class ForceInitWheelOfWinsAction : ForceInitActionBase
    {
        public ForceInitWheelOfWinsAction(IClientProperties clientProperties, IFeatureFactory featureFactory)
            : base(clientProperties, featureFactory)
        {
        }

        protected override string FeatureCheckerPropertyName => "features.wheelOfWins.enabled";

        protected override string FeatureName => "WheelOfWins";

        /// <summary>
        /// Chains to wheelOfWins.popup. WheelOfWinsPopupAction handles that action and starts
        /// nothing when the wheel is disabled, has no state or has run out of time.
        /// </summary>
        public override FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription("wheelOfWins.popup");
        }

    }
}
