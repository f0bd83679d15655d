/*
 * Reads Game174 prizes and win totals from the state machine's current spin response. Prizes come
 * from "Bar" special symbol groups whose subtype is not "Total". They are ordered by collect count
 * and marked active when that count is below the number of activator symbols on the view reels.
 * Totals are read from the first group of a given type. Every member reads the current response at
 * call time, so results follow the latest response.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Prizes
{
	internal class Game174Prize
	{
		public Game174Prize(int position, string type, double amount, double win, bool isActive)
		{
			Position = position;
			Type = type;
			Amount = amount;
			IsActive = isActive;
			Win = win;
		}

		public double Win { get; }
		public int Position { get; }
		public string Type { get; }
		public double Amount { get; }
		public bool IsActive { get; }
		/// <summary>
		/// The jackpot popup checks this to decide whether to save and show a prize.
		/// </summary>
		public bool IsJackpot => Game174ToolbarPrizeStates.PrizeTypeJackpotMap.Keys.Contains(Type);
	}



	internal class Game174Api : IGame174Api
	{
		private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

		private const string _barSpecialGroupType = "Bar";
		private const string _totalSpecialGroupSubtype = "Total";
		private const string _totalSpecialGroupType = "Total";
		private const string _totalSpecialGroupTypeForRegularSpins = "StoredTotal";
		private const string _totalSpecialGroupTypeFreeSpin = "StoredTotalFS";
		/// <summary>
		/// Symbol id counted across all view reels to decide which prizes are active.
		/// </summary>
		private const int Game174ActivatorIndex = 11;


		public double? TotalToolbarWin => _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(groupItem => groupItem.Type == _barSpecialGroupType && groupItem.SubType == _totalSpecialGroupSubtype)?.TotalJackPotWin;
		public double? TotaReelsWin => _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(groupItem => groupItem.Type == _totalSpecialGroupType)?.TotalJackPotWin;

		private IEnumerable<Game174Prize> CurrentPrizesQuery
		{
			get
			{
				var response = _gameStateMachine.CurrentResponse;
				var reels = response?.ViewReels;
				var groups = response?.SpecialSymbolGroups;
				// No response or no groups yields no prizes. Missing reels count as zero
				// activators, which leaves every prize inactive.
				if (groups == null)
					return Enumerable.Empty<Game174Prize>();

				var activatorCount = reels?.Sum(reel => reel.Count(item => item == Game174ActivatorIndex)) ?? 0;
				// Each bar group must carry CollectCount and TotalJackPotWin and have a SubType
				// that is a key of PrizeIdStateMap, or building the prize throws. For example,
				// with 3 activators, prizes at counts 1, 3 and 5 leave only the first one active,
				// since 3 < 3 fails.
				return groups
					.Where(groupItem => groupItem.Type == _barSpecialGroupType && groupItem.SubType != _totalSpecialGroupSubtype)
					.OrderBy(groupItem => groupItem.CollectCount)
					.Select(groupItem => new Game174Prize(
						groupItem.CollectCount.Value,
						Game174ToolbarPrizeStates.PrizeIdStateMap[groupItem.SubType],
						groupItem.TotalJackPotWin.Value,
						groupItem.PositionsWin == null ? 0 : groupItem.PositionsWin[0].Value,
						groupItem.CollectCount < activatorCount
					));
			}
		}

		public double? TotalWin => _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(groupItem => groupItem.Type == _totalSpecialGroupTypeForRegularSpins)?.TotalJackPotWin;
		public double? TotalFsWin => _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(groupItem => groupItem.Type == _totalSpecialGroupTypeFreeSpin)?.TotalJackPotWin;

		public Game174Api(ServiceContainer container)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
		}

		/// <summary>
		/// Each list comes from a new run of the query against the current response.
		/// </summary>
		public List<Game174Prize> GetCurrentPrizes() => CurrentPrizesQuery.ToList();
		public List<Game174Prize> GetActivePrizes() => CurrentPrizesQuery.Where(prize => prize.IsActive).ToList();
	}
}
