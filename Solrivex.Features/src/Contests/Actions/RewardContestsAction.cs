/*
 * Grants the results of contests that the contest manager lists as unrewarded, one at a time, each
 * under a per-contest lock. Each result is reused from the manager or fetched from the contest
 * service, then stored back. A positive prize for a known user unlocks the balance, shows the win
 * popup and fires the contest-win trigger. A contest with no prize and no type gets a toast
 * instead, unless the leaderboard applies. The contest is then marked rewarded and its lock is
 * released.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.Contests.Network;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Contests.UI;
using Solrivex.Features.Toasts;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Contests.Dto;
using MetroLog;
namespace Solrivex.Features.Contests.Actions
{
	/// <summary>
	/// Flow action that rewards contest players.
	/// </summary>
	[FlowAction("reward_contests")]
	public class RewardContestsAction : IFlowAction, INextActionDescriptionProvider
	{
		static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger
			(typeof(RewardContestsAction));

		readonly IContestRewardManager _contestManager;
		readonly IContestService _contestService;
		readonly IToastShower _toastShower;
		readonly IBalanceUpdater _balanceUpdater;
		readonly ITriggerHandler _triggerHandler;
		readonly ISharingManager _sharingManager;
		readonly IClientProperties _clientProperties;
		readonly IUserInfoHolder _userInfoHolder;

		FlowActionDescription _nextAction;

		public RewardContestsAction(IContestRewardManager contestManager,
									IContestService contestService,
									IToastShower toastShower,
									IBalanceUpdater balanceUpdater,
									ITriggerHandler triggerHandler,
									ISharingManager sharingManager,
									IClientProperties clientProperties,
									IUserInfoHolder userInfoHolder)
		{
			_contestManager = contestManager;
			_contestService = contestService;
			_toastShower = toastShower;
			_balanceUpdater = balanceUpdater;
			_triggerHandler = triggerHandler;
			_sharingManager = sharingManager;
			_clientProperties = clientProperties;
			_userInfoHolder = userInfoHolder;
		}

		/// <summary>
		/// Execute the specified environment.
		/// </summary>
		/// <param name="environment">Environment.</param>
		public async Task Execute(IExecutionEnvironment environment)
		{
			// Contests run in sequence. A failure in one contest is logged inside RewardContest,
			// and the loop goes on to the next.
			foreach (var contest in _contestManager.GetUnrewardedContests())
			{
				await RewardContest(environment, contest).ConfigureAwait(false);
			}
		}

		public static Task ShareContest(ISharingManager sharingManager,
										UserContestHistoryDTO contestResult)
		{
			// A contest with no team config passes an empty team name, and a missing prize is
			// shared as 0.
			return sharingManager.ShareContest(contestResult.ContestName, contestResult.Type,
				contestResult.TeamConfig != null ? contestResult.TeamConfig.Name : "",
				contestResult.BalancePrize.GetValueOrDefault(), contestResult.Place, contestResult.SocialGiftToken);
		}

		async Task RewardContest(IExecutionEnvironment environment, long contestId)
		{
			// Returning before the try block means the finally never releases a lock that this
			// call was not granted.
			if (!_contestManager.LockReward(contestId))
			{
				return;
			}

			try
			{
				// Checked under the lock so that a contest completed by another holder in the
				// meantime is not rewarded twice.
				if (_contestManager.AlreadyRewarded(contestId))
				{
					return;
				}

				GetContestResultResponse result = _contestManager.GetPreparedResult(contestId) ?? await _contestService.GetContestResult(contestId).ConfigureAwait(false);
				// Storing the result lets RewardPreparedContestAction, or a later attempt, use it
				// without another service call.
				_contestManager.StorePreparedResult(contestId, result);
				if (result?.UserContestHistory != null)
				{
					// A null BalancePrize fails this test and falls through to the toast branch.
					if (result.UserContestHistory.BalancePrize > 0)
					{
						if (result.User != null)
						{
							_balanceUpdater.UnlockBalance();
							await environment.Context.StartOperation<ContestWinPopupOperation>(result.UserContestHistory)
								.ConfigureAwait(false);

							var pars = new System.Collections.Generic.Dictionary<string, object>();
							if (!string.IsNullOrEmpty(result.UserContestHistory.SocialGiftToken))
							{
								Func<ISharingManager, Task> sharingTask = shm => ShareContest(shm, result.UserContestHistory);
								pars["sharingTask"] = sharingTask;
							}
							await _triggerHandler.HandleTrigger(Triggers.Services.Trigger.ContestWin, pars, environment)
								.ConfigureAwait(false);
						}
					}
					else if (result.UserContestHistory.Type == null)
					{
						if (!ContestLeaderboardEnabled(result.UserContestHistory))
						{
							_toastShower.QueryToast(new ContestResultToast(result.UserContestHistory.ContestName, result.UserContestHistory.Place, () => { }, () => { }));
						}
					}
				}

				// Reached for every contest that did not throw, with or without a prize; a contest
				// that threw stays unrewarded.
				_contestManager.MarkRewarded(contestId);
			}
			catch (Exception e)
			{
				Log.Error("Error getting contest result", e);
			}
			finally
			{
				_contestManager.UnlockReward(contestId);
			}
		}

		bool ContestLeaderboardEnabled(UserContestHistoryDTO userContestHistory)
		{
			// With default settings (flag true, minimum level 200), a level-150 user with a social
			// id gets false and is shown the toast.
			return userContestHistory.LeaderBoardPoints != null &&
				_clientProperties.Get<bool>("features.contestLeaderboards.enabled", true) &&
				_userInfoHolder.User.SocialId != null &&
				_userInfoHolder.User.Level >= _clientProperties.Get<int>("contestLeaderboards.minLevel", 200);
		}

		public FlowActionDescription GetNextActionDescription()
		{
			return _nextAction;
		}
	}
}
