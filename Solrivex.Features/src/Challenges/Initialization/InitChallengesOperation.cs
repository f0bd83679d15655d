/*
 * Runs challenge setup as one asynchronous operation step: executing it awaits the injected
 * challenge manager's Initialize call and finishes when that task completes, with no other work.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Challenges.Services;

namespace Solrivex.Features.Challenges.Initialization
{
    public class InitChallengesOperation : AsyncOperationBase
    {
        private readonly IChallengeManager _challengeManager;

        public InitChallengesOperation(IOperationContext context, IChallengeManager challengeManager)
            : base(context)
        {
            _challengeManager = challengeManager;
        }

        protected override async Task InternalExecute()
        {
            await _challengeManager.Initialize().ConfigureAwait(false);
        }
    }
}
