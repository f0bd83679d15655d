/*
 * Shows the challenge win popup once the whole challenge is completed but not yet rewarded. It
 * starts ChallengeWinOperation as a child, with a view loaded from the current challenge config,
 * and awaits it. If that popup completes with a non-null result, the result is passed to the
 * challenge trigger handler. The challenge inbox collectibles are then processed and shown,
 * without awaiting. A ChallengeRewardException raised in this sequence is swallowed, so the
 * operation simply ends.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Challenges.Services;
using Solrivex.Common.Operations;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Features.Triggers.Services;


namespace Solrivex.Features.Challenges.UI
{
    [SuspendGame(false)]
    public class RewardChallengeOperation : AsyncOperationBase
    {
        private readonly IChallengeManager _challengeManager;
        private readonly ChallengeResourceLoader _challengeResourceLoader;
        private readonly ITriggerHandler _triggerHandler;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;

        public RewardChallengeOperation(IOperationContext context, IChallengeManager challengeManager, ChallengeResourceLoader challengeResourceLoader, ITriggerHandler triggerHandler, IInboxCollectiblesService inboxCollectiblesService) : base(context)
        {
            _challengeManager = challengeManager;
            _challengeResourceLoader = challengeResourceLoader;
            _triggerHandler = triggerHandler;
            _inboxCollectiblesService = inboxCollectiblesService;
        }

        protected override async Task InternalExecute()
        {
            var challengeConfig = _challengeManager?.Config.Info;
            if (challengeConfig != null && challengeConfig.IsCompleted() && !challengeConfig.Rewarded)
            {
                try
                {
                    var winOperation = await Context.StartChildOperation<ChallengeWinOperation>(_challengeResourceLoader.LoadChallengeWinPopupView(_challengeManager.Config)).ConfigureAwait(false);
                    // The trigger and inbox steps run only when the child operation reports
                    // completion and carries a result. Reading Result here does not block, because
                    // completion was checked first.
                    if (winOperation.IsCompleted && winOperation.ResultTask.Result != null)
                    {
                        await ChallengePopupController.InvokeChallengeTrigger(_triggerHandler, winOperation.ResultTask.Result, null).ConfigureAwait(false);
                        // The returned task is not awaited, so the operation ends without waiting
                        // for the inbox display.
                        _inboxCollectiblesService.ProcessAndDisplay("challenges").ConfigureAwait(false);
                    }
                }
                catch (ChallengeRewardException) { }
            }
        }
    }
}
