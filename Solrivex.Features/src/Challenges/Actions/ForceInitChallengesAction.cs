/*
 * Forces initialisation of the Challenges feature through the shared base, which is given the
 * enabling property name and the feature name. Afterwards the flow continues with the "challenge"
 * action. That description is built without the "from_button" subtype, so ChallengeAction takes
 * its automatic path, including the enabled and config checks and the tooltip.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.Features.Challenges.Actions
{
    /// <summary>
    /// Initializes Challenges forcibly
    /// </summary>
    [FlowAction("challenges.forceInit")]
    public class ForceInitChallengesAction: ForceInitActionBase
    {
        #region Constructor

        public ForceInitChallengesAction(IClientProperties clientProperties, IFeatureFactory featureFactory) : base(clientProperties, featureFactory)
        {
        }

        #endregion Constructor

        #region Properties

        protected override string FeatureCheckerPropertyName => "features.challenges.enabled";
        protected override string FeatureName => "Challenges";

        #endregion Properties

        #region Public interface

        public override FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription("challenge");
        }

        #endregion Public interface
    }
}
