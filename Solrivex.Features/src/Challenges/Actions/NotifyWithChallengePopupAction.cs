/*
 * Reuses the popup flow of ChallengeActionBase under "challenges.notifyCompletion" and shows it
 * only when the manager reports NeedNotification. The other hooks keep their base defaults: no
 * tooltip and the main page opened. A completed popup can therefore still queue navigateToTask,
 * and the treasure tutorial comes next.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Services;

namespace Solrivex.Features.Challenges.Actions
{
    /// <summary>
    /// Shows the challenge popup when a notification is needed.
    /// </summary>
    [FlowAction("challenges.notifyCompletion")]
    public class NotifyWithChallengePopupAction : ChallengeActionBase
    {
        public NotifyWithChallengePopupAction(FlowContext flowContext, FlowActionDescription description, IChallengeManager challengeManager, ChallengeResourceLoader challengeResourceLoader, TooltipQueue.IExtendedTooltipQueue tooltipShower, IClientProperties clientProperties)
            : base(flowContext, description, challengeManager, challengeResourceLoader, tooltipShower, clientProperties)
        {
        }

        protected override bool NeedShow(FlowActionDescription flowActionDescription)
        {
            return Manager.NeedNotification();
        }
    }
}
