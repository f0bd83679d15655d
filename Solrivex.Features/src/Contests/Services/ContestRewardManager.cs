/*
 * Tracks which finished contests still need a reward and takes each one through fetching its
 * result. A contest with a positive balance prize then goes to the reward flow; any other contest
 * gets an optional result toast and is marked as handled. Per-contest state lives in four
 * collections guarded by _syncLock: queued ids, ids being processed, fetched results and handled
 * ids. RewardContest queues an id and processes it at once. PrepareRewards walks queued ids that
 * have no fetched result yet and backs off for 30 seconds after an error. Reset clears all of this
 * and unlocks the balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Contests.Network;
using Solrivex.Features.Contests.Toasts;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Contests.Dto;
using MetroLog;

namespace Solrivex.Features.Contests.Services
{
	public class ContestRewardManager : IContestRewardManager
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ContestRewardManager>();

		private readonly IFlowFacade _flowFacade;
		private readonly IContestService _contestService;
		private readonly IToastShower _toastShower;
		private readonly IClientProperties _clientProperties;
		private readonly IUserInfoHolder _userInfoHolder;
		private readonly IBalanceUpdater _balanceUpdater;
		private readonly IAppState _gameNavigator;
		private readonly IAuthState _authState;
		private readonly IOrientationConfiguration _orientationConfiguration;

		/// <summary>
		/// After an error, PrepareRewards does nothing until this much time has passed since
		/// _failureTime.
		/// </summary>
		private readonly TimeSpan DelayAfterFailure = TimeSpan.FromSeconds(30);

		private readonly object _syncLock = new object();

		/// <summary>
		/// Handled contests; RewardContest and InnerRewardContest skip any id found here.
		/// </summary>
		private readonly HashSet<long> _rewardedContests = new HashSet<long>();
		/// <summary>
		/// Queued ids in arrival order, without repeats because AddToReward checks before adding.
		/// </summary>
		private readonly List<long> _toReward = new List<long>();
		/// <summary>
		/// Ids with an InnerRewardContest run in progress; a second run for the same id returns at
		/// once.
		/// </summary>
		private readonly HashSet<long> _locked = new HashSet<long>();
		/// <summary>
		/// Fetched results kept so a later attempt can reuse them instead of calling the service
		/// again.
		/// </summary>
		private readonly IDictionary<long, GetContestResultResponse> _prepared = new Dictionary<long, GetContestResultResponse>();
		/// <summary>
		/// Set while the PrepareRewards loop runs, so an overlapping call returns early.
		/// </summary>
		private bool _preparing;
		/// <summary>
		/// Starts at MinValue so the back-off cannot apply before the first error.
		/// </summary>
		private DateTime _failureTime = DateTime.MinValue;

		public ContestRewardManager(IFlowFacade flowFacade, IContestService contestService,
		                            IToastShower toastShower, IClientProperties clientProperties, IUserInfoHolder userInfoHolder,
		                            IBalanceUpdater balanceUpdater, IAppState gameNavigator, IAuthState authState, IOrientationConfiguration orientationConfiguration)
		{
			_flowFacade = flowFacade;
			_contestService = contestService;
			_toastShower = toastShower;
			_clientProperties = clientProperties;
			_userInfoHolder = userInfoHolder;
			_balanceUpdater = balanceUpdater;
			_gameNavigator = gameNavigator;
			_authState = authState;
			_orientationConfiguration = orientationConfiguration;
		}

		/// <summary>
		/// Only ids not yet handled are queued and processed; an id that is already queued is
		/// processed again, and LockReward keeps the runs from overlapping.
		/// </summary>
		public async System.Threading.Tasks.Task RewardContest(long contestId)
		{
			if (!AlreadyRewarded(contestId))
			{
				AddToReward(contestId);
				await InnerRewardContest(contestId).ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		/// <summary>
		/// At most one attempt per id runs at a time; if another attempt holds the lock, this
		/// returns without doing anything.
		/// </summary>
		private async System.Threading.Tasks.Task InnerRewardContest(long contestId)
		{
			if (LockReward(contestId))
			{
				try
				{
					// Checked again after taking the lock, because an attempt that just finished
					// may have marked the id.
					if (AlreadyRewarded(contestId))
					{
						return;
					}

					// Reuses a result fetched earlier, otherwise asks the service; the result is
					// stored so a retry can skip the fetch when it is not null.
					GetContestResultResponse result = GetPreparedResult(contestId) ?? await _contestService.GetContestResult(contestId, true).ConfigureAwait(continueOnCapturedContext: false);
					StorePreparedResult(contestId, result);
					if (result != null && result.UserContestHistory != null)
					{
						// A positive balance prize starts the reward flow and the id is not marked
						// here, so it stays queued and prepared; a missing prize reads as 0 and
						// takes the else branch.
						if (result.UserContestHistory.BalancePrize.GetValueOrDefault() > 0.0)
						{
							// With a machine active or the user logged out, nothing happens and
							// the id waits for a later attempt.
							if (result.User != null && CanReward())
							{
								await _flowFacade.RewardContest(contestId).ConfigureAwait(continueOnCapturedContext: false);
							}
						}
						else
						{
							// The toast shows only when Type is null and the screen is not
							// portrait, but the id is marked either way.
							if (result.UserContestHistory.Type == null)
							{
								if (!_orientationConfiguration.IsPortrait)
								{
									if (!ContestLeaderboardEnabled(result.UserContestHistory))
									{
										// Without leaderboard data, the plain result toast is used
										// with no-op callbacks.
										_toastShower.QueryToast(new ContestResultToast(result.UserContestHistory.ContestName, result.UserContestHistory.Place, delegate
										{
										}, delegate
										{
										}));
									}
									else
									{
										_toastShower.QueryToast(new ContestEndedLeaderboardToast(result.UserContestHistory));
									}
								}
							}
							// Marking removes the id from the queue and from the prepared results,
							// so it is not tried again.
							MarkRewarded(contestId);
						}
					}
				}
				catch (Exception e)
				{
					Log.Error("Error getting contest result", e);
					// Recording the time makes PrepareRewards skip its calls for
					// DelayAfterFailure; the id stays queued for a later retry.
					_failureTime = DateTime.Now;
				}
				finally
				{
					// Released in finally, even on error or early return, so later attempts for
					// this id can run.
					UnlockReward(contestId);
				}
			}
		}

		/// <summary>
		/// True only with leaderboard points, the feature flag on (default true), a non-blank
		/// social id and a level of at least contestLeaderboards.minLevel (default 200); a
		/// level-150 user with the defaults gets the plain toast.
		/// </summary>
		private bool ContestLeaderboardEnabled(UserContestHistoryDTO userContestHistory)
		{
			return userContestHistory.LeaderBoardPoints != null && _clientProperties.Get("features.contestLeaderboards.enabled", def: true) && !string.IsNullOrWhiteSpace(_userInfoHolder.User.EffectiveSocialId) && _userInfoHolder.User.Level >= _clientProperties.Get("contestLeaderboards.minLevel", 200);
		}

		/// <summary>
		/// Rewards wait while a machine is open or after logout.
		/// </summary>
		private bool CanReward()
		{
			return _gameNavigator.ActiveMachine == null && !_authState.IsLogouted();
		}

		public GetContestResultResponse GetPreparedResult(long contestId)
		{
			lock (_syncLock)
			{
				if (_prepared.ContainsKey(contestId))
				{
					return _prepared[contestId];
				}
			}
			return null;
		}

		public void StorePreparedResult(long contestId, GetContestResultResponse result)
		{
			lock (_syncLock)
			{
				_prepared[contestId] = result;
			}
		}

		/// <summary>
		/// The check and the add happen under one lock, so when two callers race for the same id
		/// only one gets true.
		/// </summary>
		public bool LockReward(long contestId)
		{
			lock (_syncLock)
			{
				if (_locked.Contains(contestId))
				{
					return false;
				}
				_locked.Add(contestId);
			}
			return true;
		}

		public void UnlockReward(long contestId)
		{
			lock (_syncLock)
			{
				_locked.Remove(contestId);
			}
		}

		/// <summary>
		/// Clears every collection and unlocks the balance under the lock, so a later RewardContest
		/// starts from empty state.
		/// </summary>
		public void Reset()
		{
			lock (_syncLock)
			{
				_balanceUpdater.UnlockBalance();
				_rewardedContests.Clear();
				_locked.Clear();
				_toReward.Clear();
				_prepared.Clear();
			}
		}

		/// <summary>
		/// Queued and prepared ids together, minus handled ones, without repeats: queued {1,2} and
		/// prepared {2,3} give [1,2,3], because Distinct drops the second 2.
		/// </summary>
		public List<long> GetUnrewardedContests()
		{
			lock (_syncLock)
			{
				return _toReward.Concat(_prepared.Keys).Where((long c) => !_rewardedContests.Contains(c))
					.Distinct()
					.ToList();
			}
		}

		public List<long> GetPreparedContests()
		{
			lock (_syncLock)
			{
				return _prepared.Keys.Where((long c) => !_rewardedContests.Contains(c))
					.ToList();
			}
		}

		/// <summary>
		/// Queued ids with no stored result yet, which PrepareRewards fetches; handled ids have
		/// already left the queue through MarkRewarded.
		/// </summary>
		public List<long> GetUnpreparedContests()
		{
			lock (_syncLock)
			{
				return _toReward.Where((long c) => !_prepared.Keys.Contains(c))
					.ToList();
			}
		}

		public async System.Threading.Tasks.Task PrepareRewards()
		{
			// With an error at time t, calls before t plus 30 seconds return at once.
			if (_failureTime.Add(DelayAfterFailure) > DateTime.Now)
			{
				 return;
			}
			if (_preparing)
			{
				return;
			}
			try
			{
				if (_preparing)
				{
					return;
				}
				// The flag is cleared in finally, so an exception does not block later calls.
				_preparing = true;
				List<long> unpreparedContests = GetUnpreparedContests();
				foreach (long contest in unpreparedContests)
				{
					// InnerRewardContest catches errors for one id itself, so the loop goes on to
					// the next id; the back-off affects only later calls.
					await InnerRewardContest(contest).ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			catch (Exception)
			{
				Log.Error("Exception during prepapring rewards");
				_failureTime = DateTime.Now;
			}
			finally
			{
				_preparing = false;
			}
		}

		/// <summary>
		/// Removing the id from the queue and from the prepared results takes it out of every
		/// listing above.
		/// </summary>
		public void MarkRewarded(long contestId)
		{
			lock (_syncLock)
			{
				_rewardedContests.Add(contestId);
				_prepared.Remove(contestId);
				_toReward.Remove(contestId);
			}
		}

		public bool AlreadyRewarded(long contestId)
		{
			lock (_syncLock)
			{
				return _rewardedContests.Contains(contestId);
			}
		}

		/// <summary>
		/// A list keeps arrival order, and the Contains check keeps it free of repeats.
		/// </summary>
		public void AddToReward(long contestId)
		{
			lock (_syncLock)
			{
				if (!_toReward.Contains(contestId))
				{
					_toReward.Add(contestId);
				}
			}
		}
	}
}
