/*
 * Handles the flow action "challenge" and splits on SubType. A "from_button" run is started by the
 * user: it always shows and always opens the main page, with no tooltip. Any other run is
 * automatic: challenges must be enabled, and there must be either more challenges or a valid,
 * unrewarded config. An automatic run shows the tooltip and may skip the main page, depending on a
 * client property.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.TooltipQueue;

namespace Solrivex.Features.Challenges.Actions
{
    /// <inheritdoc />
    [FlowAction("challenge")]
    public class ChallengeAction : ChallengeActionBase
    {
        private readonly IClientProperties _clientProperties;

        public ChallengeAction(FlowContext flowContext, FlowActionDescription description, IChallengeManager challengeManager, ChallengeResourceLoader challengeResourceLoader, IClientProperties clientProperties, IExtendedTooltipQueue tooltipShower)
            : base(flowContext, description, challengeManager, challengeResourceLoader, tooltipShower, clientProperties)
        {
            _clientProperties = clientProperties;
        }

        protected override bool NeedShow(FlowActionDescription flowActionDescription)
        {
            // For automatic runs the checks go in this order: disabled blocks first, then
            // HasMoreChallenges allows, then an invalid or rewarded config blocks. For example,
            // enabled with no more challenges and a valid, unrewarded config returns true.
            if (flowActionDescription.SubType != "from_button")
            {
                if (!Manager.Enabled)
                {
                    return false;
                }

                if (Manager.HasMoreChallenges)
                {
                    return true;
                }

                if (!Manager.IsConfigValid || Manager.Config.Info.Rewarded)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// skipMainPage defaults to false, so the main page is shown unless the property is set to
        /// true. Button runs ignore the property.
        /// </summary>
        protected override bool NeedShowMainPage(FlowActionDescription flowActionDescription) => flowActionDescription.SubType == "from_button" ||
                                                                                                 !_clientProperties.Get("features.challenges.skipMainPage", false);

        protected override bool NeedShowToolTip(FlowActionDescription flowActionDescription) => flowActionDescription.SubType != "from_button";
    }
}
