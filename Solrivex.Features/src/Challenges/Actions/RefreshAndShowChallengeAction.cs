/*
 * Refreshes challenge data when challenges are enabled and decides whether the flow should go on
 * to the "challenge" action. Refresh failures are logged rather than thrown. The decision is
 * exposed only through GetNextActionDescription, which stays null until Execute sets it, so
 * callers read it after Execute finishes.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Features.Challenges.Services;
using MetroLog;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.Challenges.Actions
{
    /// <summary>
    /// Refresh challenges and show challenge if there is new challenge.
    /// </summary>
    [FlowAction("refresh_and_show_challenge")]
    public class RefreshAndShowChallengeAction : IFlowAction, INextActionDescriptionProvider
    {
        private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RefreshAndShowChallengeAction");

        private readonly FlowActionDescription _description;
        private readonly IChallengeManager _challengeManager;
        private readonly IToastShower _toastShower;
        private readonly IChallengeClientEvents _challengeClientEvents;
        private readonly IOrientationConfiguration _orientationConfiguration;

        /// <summary>
        /// Stays null on every early return, which ends the flow after this action.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public RefreshAndShowChallengeAction(FlowActionDescription description, IChallengeManager challengeManager, IToastShower toastShower, IChallengeClientEvents challengeClientEvents, IOrientationConfiguration orientationConfiguration)
        {
            _description = description;
            _challengeManager = challengeManager;
            _toastShower = toastShower;
            _challengeClientEvents = challengeClientEvents;
            _orientationConfiguration = orientationConfiguration;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // With challenges disabled, no refresh runs and no next step is produced.
            if (!_challengeManager.Enabled)
            {
                return;
            }

            // Set only after both the refresh and the click tracking succeed, so an exception from
            // either leaves it false.
            bool refreshSucceeded = false;
            try
            {
                await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false);
                _challengeClientEvents.TrackButtonClick(_challengeManager);
                refreshSucceeded = true;
            }
            catch (Exception e)
            {
                // The exception is swallowed so the decision below still runs. With
                // HasMoreChallenges true, the flow can continue even after a failed refresh.
                Log.Error("Exception on challenge refresh", e);
            }

            // Stops with no next action unless more challenges wait or a successful refresh
            // produced a valid, unrewarded config.
            if (!_challengeManager.HasMoreChallenges &&
                (!refreshSucceeded || !_challengeManager.IsConfigValid || _challengeManager.Config.Info.Rewarded))
            {
                return;
            }

            // Passes the incoming subtype on so the "challenge" action applies the same
            // entry-point rules.
            _nextActionDescription = new FlowActionDescription("challenge", _description.SubType);
        }

        /// <summary>
        /// Returns null if Execute has not run or chose to stop.
        /// </summary>
        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
