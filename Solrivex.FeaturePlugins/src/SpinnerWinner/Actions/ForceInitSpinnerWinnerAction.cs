/*
 * Force-initializes the SpinnerWinner feature through the shared base class by supplying the
 * client property that gates it and the feature name, then chains to spinnerWinner.info as the
 * next flow action.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Actions
{
    [FlowAction("spinnerWinner.forceInit")]
    public class ForceInitSpinnerWinnerAction : ForceInitActionBase
    {
        public ForceInitSpinnerWinnerAction(IClientProperties clientProperties, IFeatureFactory featureFactory)
            : base(clientProperties, featureFactory)
        {}

        /// <summary>
        /// The same key is read by SpinnerWinnerService.Enabled.
        /// </summary>
        protected override string FeatureCheckerPropertyName => "features.spinnerWinner.enabled";
        protected override string FeatureName => "SpinnerWinner";

        public override FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription("spinnerWinner.info");
        }
    }
}
