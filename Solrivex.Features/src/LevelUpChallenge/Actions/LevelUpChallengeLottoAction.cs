/*
 * Starts the level-up lotto bonus when the manager's challenge state is completed and not yet
 * rewarded, and the bonus is either not postponed or still inside its bonus window. In that case
 * it asks the server to start the bonus and opens a child lotto operation with the returned info;
 * in any other case it does nothing.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Features.LevelUpChallenge.UI;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.Actions
{
    [FlowAction("level_up_challenge_lotto")]
    public class LevelUpChallengeLottoAction : IFlowAction
    {
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;

        public LevelUpChallengeLottoAction(ILevelUpChallengeManager levelUpChallengeManager)
        {
            _levelUpChallengeManager = levelUpChallengeManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Null Completed, IsBonusPostponed and Rewarded flags all count as false. A state with
            // no flags set therefore never starts the bonus, and a postponed bonus needs a
            // positive TimeToBonusEnd.
            if (_levelUpChallengeManager.State != null &&
                _levelUpChallengeManager.State.Completed.GetValueOrDefault() &&
                (!_levelUpChallengeManager.State.IsBonusPostponed.GetValueOrDefault() ||
                 _levelUpChallengeManager.TimeToBonusEnd.TotalMilliseconds > 0) &&
                !_levelUpChallengeManager.State.Rewarded.GetValueOrDefault())
            {
                var bonusInfo = await _levelUpChallengeManager.StartBonus().ConfigureAwait(false);
                await environment.Context.StartChildOperation<LevelUpChallengeLottoOperation>(bonusInfo)
                    .ConfigureAwait(false);
            }
        }
    }
}
