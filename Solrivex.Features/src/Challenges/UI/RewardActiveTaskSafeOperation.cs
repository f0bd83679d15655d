/*
 * Claims the reward for the challenge's last task and keeps the client consistent when that claim
 * cannot go through. A local guard and three server exception types all end in the same recovery
 * path. That path reloads the challenge config and then the balance. On success, the reward shows
 * up as a coin animation if the balance grew. If the balance did not grow and the task carries
 * completion compensations, the challenge inbox collectibles are shown instead.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Features.Challenges.Services;
using Solrivex.Common.Operations;
using Solrivex.Features.Challenges.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.InboxCollectibles.Services;
using MetroLog;
using Pulse;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.Features.Challenges.UI
{
    public class RewardActiveTaskSafeOperation : AsyncOperationBase
    {
        public static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RewardActiveTaskSafeOperation));

        private readonly Vector2D _collectPosition;
        private readonly CoinType _coinType;

        private readonly IChallengeManager _challengeManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IBalanceRefreshService _balanceRefreshService;
        private readonly IInboxCollectiblesService _inboxCollectiblesService;

        public RewardActiveTaskSafeOperation(Vector2D collectPosition, CoinType coinType, IOperationContext context, IChallengeManager challengeManager, IBalanceUpdater balanceUpdater, IBalanceRefreshService balanceRefreshService, IInboxCollectiblesService inboxCollectiblesService) : base(context)
        {
            _collectPosition = collectPosition;
            _coinType = coinType;

            _challengeManager = challengeManager;
            _balanceUpdater = balanceUpdater;
            _balanceRefreshService = balanceRefreshService;
            _inboxCollectiblesService = inboxCollectiblesService;
        }
        
        protected override async Task InternalExecute()
        {
            bool needsRefresh = false;
            try
            {
                // The server is called only when the last task is completed and not yet rewarded.
                // A null task, an unfinished task or an already rewarded task skips the call and
                // goes straight to the refresh.
                TaskConfigDTO lastTask = _challengeManager.Config?.Info?.GetLastTask();
                if (lastTask == null || !lastTask.IsCompleted() || lastTask.IsRewarded())
                {
                    Log.Warn("Trying to reward task in challenge with no active task");
                    needsRefresh = true;
                }
                else
                {
                    ChallengeTaskRewardResponse result = await _challengeManager.RewardActiveTask().ConfigureAwait(false);

                    // Any null along the response chain yields 0.0, so a missing reward is treated
                    // like "no coins gained" and falls through to the compensation check.
                    double balanceDelta = result?.RewardResult?.Reward?.UpdatedUser?.BalanceDelta ?? 0.0;

                    var compensations = lastTask.CompletionCompensations;
                    // For example, a delta of 50 resumes the balance update with a coin flying
                    // from _collectPosition. A delta of 0 on a task with compensations opens the
                    // inbox display instead. A delta of 0 with null compensations shows nothing.
                    if (balanceDelta > 0)
                    {
                        _balanceUpdater.ResumeUpdateWithCoin(_collectPosition, _coinType);
                    }
                    else if (compensations != null)
                    {
                        // The returned task is not awaited, so this operation finishes without
                        // waiting for the inbox display.
                        _inboxCollectiblesService.ProcessAndDisplay("challenges").ConfigureAwait(false);
                    }
                }
            }
            catch (ChallengeTaskNotCompletedException ex)
            {
                // Each of these three exceptions means local challenge data is out of step with
                // the server, so each one only logs and requests the refresh. Any other exception
                // type propagates and skips the refresh.
                Log.Error("Error during task reward", ex);
                needsRefresh = true;
            }
            catch (ChallengeTaskAlreadyRewardedException ex)
            {
                Log.Error("Error during task reward", ex);
                needsRefresh = true;
            }
            catch (ChallengeWrongDataException ex)
            {
                Log.Error("Error during task reward", ex);
                needsRefresh = true;
            }

            // The config is refreshed first with the argument true, and the balance is refreshed
            // after it.
            if (needsRefresh)
            {
                await _challengeManager.RefreshChallengeConfig(true).ConfigureAwait(false);
                await _balanceRefreshService.RefreshBalance().ConfigureAwait(false);
            }
        }

    }
}
