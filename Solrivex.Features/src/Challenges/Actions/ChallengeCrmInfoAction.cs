/*
 * Registered as "challenges.crmInfo". When challenges are enabled, it forces a config refresh and
 * then tracks the button click. It queues the "challenge" action with the "from_button" subtype
 * when more challenges exist, or when the refresh succeeded and the config is valid and not yet
 * rewarded. Refresh errors are logged, not rethrown.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Features.Challenges.Services;
using MetroLog;

namespace Solrivex.Features.Challenges.Actions
{
    /// <summary>
    /// Refresh challenges and show challenge if there is new challenge.
    /// </summary>
    [FlowAction("challenges.crmInfo")]
    public class ChallengeCrmInfoAction : IFlowAction, INextActionDescriptionProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeCrmInfoAction");

        private readonly IChallengeManager _challengeManager;
        private readonly IChallengeClientEvents _challengeClientEvents;

        /// <summary>
        /// Stays null unless the condition in Execute holds, and then the flow is given no next
        /// step.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public ChallengeCrmInfoAction(IChallengeManager challengeManager, IChallengeClientEvents challengeClientEvents)
        {
            _challengeManager = challengeManager;
            _challengeClientEvents = challengeClientEvents;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_challengeManager.Enabled)
            {
                return;
            }

            bool refreshSucceeded = false;
            try
            {
                // The click is tracked only if the refresh did not throw. refreshSucceeded is set
                // only after both calls return.
                await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false);
                _challengeClientEvents.TrackButtonClick(_challengeManager);
                refreshSucceeded = true;
            }
            catch (Exception e)
            {
                Log.Error("Exception on challenge refresh", e);
            }

            // HasMoreChallenges is enough on its own, even after a failed refresh. The config
            // checks require a successful refresh. For example, if the refresh throws and
            // HasMoreChallenges is false, no next action is set.
            if (_challengeManager.HasMoreChallenges || (refreshSucceeded && _challengeManager.IsConfigValid && !_challengeManager.Config.Info.Rewarded))
            {
                _nextActionDescription = new FlowActionDescription("challenge", "from_button");
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
