/*
 * Batch start-up operation that runs only while the manager reports the feature enabled. It
 * refreshes the challenge state from the server and, if a state exists that is not completed,
 * raises the challenge-triggered event so subscribers re-evaluate the panel.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.LevelUpChallenge.Services;
using System.Threading.Tasks;

namespace Solrivex.Features.LevelUpChallenge.Initialization
{
    public class InitLevelUpChallengeOperation : BatchOperationBase
    {
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;

        public InitLevelUpChallengeOperation(IOperationContext context,
            ILevelUpChallengeManager levelUpChallengeManager)
            : base(context)
        {
            _levelUpChallengeManager = levelUpChallengeManager;
        }

        protected override async Task InternalExecute()
        {
            await _levelUpChallengeManager.Refresh().ConfigureAwait(false);

            // A null Completed counts as not completed, so such a state still triggers. A null
            // State, which Refresh leaves when disabled or unauthorized, raises nothing.
            if (_levelUpChallengeManager.State != null && !_levelUpChallengeManager.State.Completed.GetValueOrDefault())
            {
                _levelUpChallengeManager.TriggerChallenge();
            }
        }

        public override string BatchCommandName => "levelup.getState";

        public override bool ShouldExecute()
        {
            return _levelUpChallengeManager.Enabled;
        }
    }
}
