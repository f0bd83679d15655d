/*
 * Turns a buy-feature response into a locally built pick-bonus scatter description on the state
 * machine's current response. HandleResponse builds a BonusResult with the current bet and a
 * FreeSpinCount special group sized by the current free-spins group, wraps it in an unstarted
 * first round and a BonusResponse, then sets that as ScatterInfo and clears FreeSpinsInfo. The
 * group count must be read before FreeSpinsInfo is set to null at the end.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
	public class Game172BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
	{
		private readonly ServiceContainer _container;
		private readonly SlotSession _slotSession;
		private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

		public Game172BuyFeatureInfoUpdater(ServiceContainer container)
		{
			_container = container;
			_slotSession = container.GetService<SlotSession>();
			_gameStateMachine = _container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
		}

		public async void HandleResponse(List<MapEntryStringValue> extraParams)
		{
			// bonusWin keeps this value only when extraParams has no selectedSymbolId entry.
			var bonusInfo =  new BonusResult()
			{
				bonusWin = 23,
				bet = _slotSession.CurrentBet.Bet,
				betCalculation = "DEFAULT",
				multiplier = 1,
				lines = 10,
				
			};
			// Requires the current response to carry FreeSpinsInfo with a current group, because
			// its Count becomes CollectCount.
			var specGroup = new SpecialSymbolGroup()
			{
				Type = "FreeSpinCount",
				CollectCount = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count,
			};
			bonusInfo.SpecGroups = new List<SpecialSymbolGroup>() { specGroup };
			
			// Only the first selectedSymbolId entry is used, and int.Parse throws FormatException
			// if its value is not an integer.
			if (extraParams.Any(x => x.Key == "selectedSymbolId"))
			{
				bonusInfo.bonusWin = int.Parse(extraParams.FirstOrDefault(x => x.Key == "selectedSymbolId").Value);
			}
			
			var round = new BonusRound
			{
				roundNumber = 0,
				roundType = "T1",
				attemps = 1,
				attempsUsed = 0
			};
			var scatterInfo = new BonusResponse
			{
				type = "pickBonus",
				BonusStarted = false,
				BonusFinished = false,
				currentRound = round,
				result = bonusInfo
			};

			// Mutates the response object the state machine holds, so later readers of
			// CurrentResponse see the pick bonus and no free-spins info.
			_gameStateMachine.CurrentResponse.ScatterInfo = scatterInfo;
			_gameStateMachine.CurrentResponse.FreeSpinsInfo = null;
		}
	}
}
