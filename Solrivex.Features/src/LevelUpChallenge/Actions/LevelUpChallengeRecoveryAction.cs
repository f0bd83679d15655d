/*
 * Flow action that runs once the level-up challenge is rewarded and has no free attempts left. It
 * shows the recovery popup at most once per goal, then deletes the challenge state. The last goal
 * shown is stored as a string in a settings section and compared with the current goal.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Features.LevelUpChallenge.UI;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.Actions
{
    [FlowAction("recovery_level_up_challenge")]
    public class LevelUpChallengeRecoveryAction : IFlowAction
    {
        private readonly FlowActionDescription _flowActionDescription;
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly ISettingsManager _settingsManager;

        public LevelUpChallengeRecoveryAction(
            FlowActionDescription flowActionDescription,
            ILevelUpChallengeManager levelUpChallengeManager, 
            ISettingsManager settingsManager)
        {
            _flowActionDescription = flowActionDescription;
            _levelUpChallengeManager = levelUpChallengeManager;
            _settingsManager = settingsManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // If the state is missing, not rewarded, or still has free attempts, nothing is shown
            // and nothing is deleted.
            if (_levelUpChallengeManager.State != null &&
                _levelUpChallengeManager.State.Rewarded == true &&
                _levelUpChallengeManager.State.FreeAttempts == 0)
            {
                var levelUpChallengeSettings = _settingsManager.GetSettingsStore("LevelUpChallengeStore");
                ISettingsSection goalSection = levelUpChallengeSettings?.GetSection("GoalSection");
                if (goalSection != null)
                {
                    var goal = goalSection.KeyExists("Goal") ? goalSection.Get("Goal") : null;
                    // Example: a stored Goal of "5" with a current goal of 5 skips the popup. A
                    // goal of 6 stores "6" first and then awaits the popup, so that goal counts as
                    // shown even if the popup fails.
                    if (goal == null || goal != _levelUpChallengeManager.State.Goal.ToString())
                    {
                        goalSection.Set("Goal", _levelUpChallengeManager.State.Goal.ToString());
                        await environment.Context.StartChildOperation<LevelUpChallengeRecoveryPopupOperation>().ConfigureAwait(false);
                    }
                    
                }
                // The state is deleted after the popup closes. It is also deleted when the
                // settings section is missing or the goal was already shown.
                await _levelUpChallengeManager.DeleteState();
                
            }
        }
    }
}
