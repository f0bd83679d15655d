/*
 * Holds the client's copy of progressive jackpot state and interpolates the amounts shown between
 * server updates. Initialize fetches the state, then starts a one-second timer and registers a win
 * listener. Spin results from that listener reach OnMyWin, which starts the win popup flow, and
 * OnNewWin, which asks for an early refresh. Each refresh replaces Info, stamps UpdateTime and
 * raises UserWin for newly seen winners who are other users. The timer refreshes on that request,
 * after RequestDelay seconds, or once any jackpot's recalculation period has passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Slotsfeatures;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.ProgressiveJackpot.Services
{
	public class ProgressiveJackpotService : IProgressiveJackpotService, IDisposable
	{
		private readonly SlotsfeaturesApiService _slotsApiService;
		private readonly AppPauseResumeAwareTimer _timer;
		private readonly IClientProperties _clientProperties;
		private readonly ISessionHolder _sessionHolder;
		private readonly ISlotApiWatcher _slotApiWatcher;
		private readonly IBalanceUpdaterRegistrator _balanceUpdaterRegistrator;
		private readonly IFlowCoordinator _flowCoordinator;
		private readonly IAuthorizationHolder _authorizationHolder;
		private ProgressiveJackpotWinListener _winListener;
		/// <summary>
		/// Wins already reported by spin results, matched by name, generation and config id. A new
		/// entry sets _shouldUpdate so that the next timer tick refreshes.
		/// </summary>
		private readonly HashSet<ProgressiveJPShortInfoDTO> _knownJackpots = new HashSet<ProgressiveJPShortInfoDTO>(new ShortInfoEqualityComparer());
		public event Action<ProgressiveJPWinnerHistoryDTO> UserWin = _ => {
		};
		/// <summary>
		/// Winners already seen in a refresh, so each win by another user is raised through UserWin
		/// at most once while it stays in this set.
		/// </summary>
		private readonly HashSet<ProgressiveJPWinnerHistoryDTO> _oldWinners = new HashSet<ProgressiveJPWinnerHistoryDTO>(new WinnerHistoryEqualityComparer());
		/// <summary>
		/// Set by spin callbacks and read then cleared by the timer tick. It requests a refresh
		/// without waiting for the delay.
		/// </summary>
		private bool _shouldUpdate;
		private FreeSpinsInfoSlotApiListener _freeSpinsListener;
		/// <summary>
		/// Local time of the last successful refresh. It is MinValue before the first one, which
		/// makes the timer's elapsed-time check true at once.
		/// </summary>
		public DateTime UpdateTime { get; private set; } = DateTime.MinValue;

		public ProgressiveJackpotService(SlotsfeaturesApiService slotsApiService,
			AppPauseResumeAwareTimer timer, IClientProperties clientProperties, ISessionHolder sessionHolder,
			ISlotApiWatcher slotApiWatcher, IBalanceUpdaterRegistrator balanceUpdaterRegistrator, 
			IFlowCoordinator flowCoordinator, IAuthorizationHolder authorizationHolder)
		{
			_slotsApiService = slotsApiService;
			_timer = timer;
			_clientProperties = clientProperties;
			_sessionHolder = sessionHolder;
			_slotApiWatcher = slotApiWatcher;
			_balanceUpdaterRegistrator = balanceUpdaterRegistrator;
			_flowCoordinator = flowCoordinator;
			_authorizationHolder = authorizationHolder;
		}

		public bool Enabled => _clientProperties.Get("features.progressiveJackpot.enabled", true);

		public async Task Initialize()
		{
			await Refresh().ConfigureAwait(false);
			// The guard means repeated calls only refresh, so the timer and listeners are set up
			// and registered once.
			if (!_timer.IsInitialized)
			{
				_timer.Setup(1000, 1000, OnJackpotTimer);
				_timer.Start();
				_winListener = new ProgressiveJackpotWinListener(OnMyWin, OnNewWin);
				_freeSpinsListener = new FreeSpinsInfoSlotApiListener();
				_balanceUpdaterRegistrator.Register(_winListener);
				_slotApiWatcher.RegisterListener(_winListener);
				_slotApiWatcher.RegisterListener(_freeSpinsListener);
			}
		}

		private void OnNewWin(ProgressiveJPShortInfoDTO jpInfo)
		{
			lock (_knownJackpots)
			{
				if (!_knownJackpots.Contains(jpInfo))
				{
					_knownJackpots.Add(jpInfo);
					_shouldUpdate = true;
					// Keeps the set bounded. When a distinct entry brings the count to 21, the
					// whole set is emptied. Repeats of earlier wins then count as new again and
					// cause another refresh.
					if (_knownJackpots.Count > 20)
					{
						_knownJackpots.Clear();
					}
				}	
			}
		}

		private void OnUserWin(ProgressiveJPWinnerHistoryDTO winInfo)
		{
			UserWin(winInfo);
		}

		private void OnMyWin(ProgressiveJPShortInfoDTO winInfo)
		{
			// The popup runs between the DeactivateGame and ActivateGame actions, and the short
			// win info is passed as the win_info parameter.
			_flowCoordinator.StartFlow(
				new FlowDescription("win_popup",
					new FlowActionDescription("win_popup")
						.WithParams(new Dictionary<string, object>()
						{
							{"win_info", winInfo},
						}))
					.SetBefore(
						new FlowActionDescription("DeactivateGame")
					)
					.SetAfter(
						new FlowActionDescription("ActivateGame")
					)
			);
		}

		public bool IsJackpotAvailableForBet(JackpotType jackpotType, double bet)
		{
			if (!Enabled)
			{
				return false;
			}
			var jPs = Info?.JackPotInfo?.JackPots;
			// A jackpot qualifies only when its name equals the type's description and its minimum
			// qualifying bet is at most the bet. For example, a bet of 5 passes MinQualifBet 5 but
			// not 6.
			return jPs != null && jPs.Any(jp => jp.Name == jackpotType.GetDescription() && jp.MinQualifBet <= bet);
		}

		/// <summary>
		/// Seconds between periodic refreshes: 60 unless the client properties set another value.
		/// </summary>
		public int RequestDelay => _clientProperties.Get("progressiveJackpot.getStateDelay", 60);

		public async Task Refresh()
		{
			try
			{
				if (!Enabled)
				{
					return;
				}
				var firstUpdate = Info == null;
				Info = await _slotsApiService.GetProgressiveJPState(new BaseRequest {Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
				CheckWinners(firstUpdate);
				UpdateTime = DateTime.Now;
			}
			catch (NoInternetException) {}
			catch (ServerException) {}
			catch (ParseException) {}
		}

		private void CheckWinners(bool firstUpdate)
		{
			var winnersHistory = Info?.WinnersHistory;
			if (winnersHistory == null)
				return;
			List<ProgressiveJPWinnerHistoryDTO> winners;
			lock (_oldWinners)
			{
				// The current user's own wins are excluded. The remaining unseen winners are
				// recorded under the lock before any event is raised.
				winners = winnersHistory
					.Where(w => w.UserId != _authorizationHolder.UserId)
					.Where(w => !_oldWinners.Contains(w))
					.ToList();
				Diff.DoForEach(winners,
					w =>
					{
						_oldWinners.Add(w);
					});
			}
			// On the first load, the existing history is only remembered, so the wins already
			// listed then do not raise UserWin.
			if (firstUpdate)
			{
				return;
			}
			Diff.DoForEach(winners, OnUserWin);
		}

		public bool IsJackpotAvailableForMachine(string machineId)
		{
			if (!Enabled)
			{
				return false;
			}
			var includeMachines = Info?.JackPotInfo?.IncludeMachines;
			return includeMachines != null && includeMachines.Any(m => m.MachineId == machineId);
		}

		public double GetMinorJackpot()
		{
			return GetJackpotValue(JackpotType.Minor);
		}

		public double GetMajorJackpot()
		{
			return GetJackpotValue(JackpotType.Major);
		}

		public double GetGrandJackpot()
		{
			return GetJackpotValue(JackpotType.Grand);
		}

		private double GetJackpotValue(JackpotType jackpotType)
		{
			var values = GetJackpotInfo(jackpotType);
			if (values == null)
			{
				return 0;
			}
			// A missing or zero period shows CurrentValue as is. Otherwise the value moves
			// linearly from PrevValue toward CurrentValue over TimeToRecalc milliseconds since
			// UpdateTime. For example, with prev 1000, current 2000, a period of 10000 and 2500 ms
			// elapsed, the result is 1000 + 0.25 * 1000 = 1250.
			if ((values.TimeToRecalc ?? 0) == 0)
			{
				return Math.Round(values.CurrentValue ?? 0);
			}
			return Math.Round((values.PrevValue ?? 0) 
			                  + (DateTime.Now - UpdateTime).TotalMilliseconds / values.TimeToRecalc.Value * 
			                  ((values.CurrentValue ?? 0) - (values.PrevValue ?? 0)));
		}

		public double GetCurrentJackpotValue(JackpotType jackpotType)
		{
			var jackpot = GetJackpotInfo(jackpotType);
			if (jackpot == null)
			{
				return 0;
			}
			return Math.Round(jackpot.CurrentValue ?? 0);
		}

		public double GetPreviousJackpotValue(JackpotType jackpotType)
		{
			var jackpot = GetJackpotInfo(jackpotType);
			if (jackpot == null)
			{
				return 0;
			}
			return Math.Round(jackpot.PrevValue ?? 0);
		}

		public ProgressiveJackPotDTO GetJackpotInfo(JackpotType jackpotType)
		{
			var jackpotInfo = GetJackPotInfo();
			if (jackpotInfo == null)
			{
				return null;
			}
			var jackpots = jackpotInfo.JackPots;
			return jackpots?.FirstOrDefault(j => j.Name == jackpotType.GetDescription());
		}

		private ProgressiveJackPotInfoDTO GetJackPotInfo()
		{
			return Info?.JackPotInfo;
		}

		public double GetCrmMultiplier(JackpotType jackpotType)
		{
			return GetCrmMultiplier(jackpotType.GetDescription());
		}

		public double GetCrmMultiplier(string jackpotType)
		{
			var promotion = Info?.Promotions?.FirstOrDefault(p => p.JackpotType == jackpotType);
			// Without Info or a matching promotion, the multiplier is 0.
			return promotion?.Multiplier ?? 0;
		}

		public Solrivex.Network.Api.Common.Dto.ProgressiveJackPotResponse Info { get; private set; }

		private async Task OnJackpotTimer()
		{
			var updateNow = _shouldUpdate;
			_shouldUpdate = false;
			// The flag is read and cleared before the await, so a win reported during the refresh
			// sets it again for the next tick.
			if (updateNow || (DateTime.Now - UpdateTime).TotalSeconds > RequestDelay
			    || NeedRefreshByTimeRecalc())
			{
				await Refresh().ConfigureAwait(false);
			}
		}

		private bool NeedRefreshByTimeRecalc()
		{
			var jackpots = Info?.JackPotInfo?.JackPots;
			if (jackpots == null)
			{
				return false;
			}
			// True once the time since the last refresh exceeds any jackpot's TimeToRecalc in
			// milliseconds, which is when the interpolation reaches CurrentValue. A null period
			// compares false.
			return jackpots.Any(jp => (DateTime.Now - UpdateTime).TotalMilliseconds > jp.TimeToRecalc);
		}

		/// <summary>
		/// Reads from the listener created in Initialize, so Initialize must have run first.
		/// </summary>
		public FreeSpinsInfoDTO LastFreeSpinsInfo => _freeSpinsListener.FreeSpinsInfo;

		public void Dispose()
		{
			_timer.Dispose();
			// The listeners exist only after Initialize has created them, so unregistering is
			// skipped if it never ran.
			if (_winListener != null)
			{
				_balanceUpdaterRegistrator.Unregister(_winListener);
				_slotApiWatcher.UnregisterListener(_winListener);
				_slotApiWatcher.UnregisterListener(_freeSpinsListener);
			}
		}

		/// <summary>
		/// Identifies a winner entry by jackpot name, generation and config id. The hash combines
		/// the same fields, with missing numbers taken as 0.
		/// </summary>
		class WinnerHistoryEqualityComparer : IEqualityComparer<ProgressiveJPWinnerHistoryDTO>
		{
			public bool Equals(ProgressiveJPWinnerHistoryDTO x, ProgressiveJPWinnerHistoryDTO y)
			{
				return x.JackpotName == y.JackpotName && x.Generation == y.Generation && x.JackpotConfigId == y.JackpotConfigId;
			}

			public int GetHashCode(ProgressiveJPWinnerHistoryDTO obj)
			{
				return (obj.JackpotConfigId ?? 0).GetHashCode() ^ (obj.Generation ?? 0).GetHashCode() ^ obj.JackpotName.GetHashCode();
			}
		}

		class ShortInfoEqualityComparer : IEqualityComparer<ProgressiveJPShortInfoDTO>
		{
			public bool Equals(ProgressiveJPShortInfoDTO x, ProgressiveJPShortInfoDTO y)
			{
				return x.JpName == y.JpName && x.Generation == y.Generation && x.JackpotConfigId == y.JackpotConfigId;
			}

			public int GetHashCode(ProgressiveJPShortInfoDTO obj)
			{
				return (obj.JackpotConfigId ?? 0).GetHashCode() ^ (obj.Generation ?? 0).GetHashCode() ^ obj.JpName.GetHashCode();
			}
		}
	}
}
