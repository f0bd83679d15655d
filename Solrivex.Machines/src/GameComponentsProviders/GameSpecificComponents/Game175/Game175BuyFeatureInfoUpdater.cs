/*
 * Builds the bonus payload that the client shows after a feature purchase and puts it on the
 * current spin response in place of its free-spins data. HandleResponse fills a pick-bonus result
 * from the current bet and the current free-spins group count. It lets a "selectedSymbolId" extra
 * parameter override the bonus win. It then writes the result into ScatterInfo and clears
 * FreeSpinsInfo, so it has to run while the response still carries free-spins data.
 */
using System.Collections.Generic;
using System.Linq;

using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;

using MapEntryStringValue = Solrivex.Network.Api.Common.Dto.MapEntryStringValue;

using Pulse;

using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    public class Game175BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        private readonly SlotSession _slotSession;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Both services are resolved once here, so later container changes are not seen by this
        /// instance.
        /// </summary>
        public Game175BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            var result = new BonusResult();
            // This default stays only when extraParams has no "selectedSymbolId" entry.
            result.bonusWin = 23;
            result.bet = _slotSession.CurrentBet.Bet;
            result.betCalculation = "DEFAULT";
            result.multiplier = 1;
            result.lines = 10;

            var specGroup = new SpecialSymbolGroup();
            specGroup.Type = "FreeSpinCount";
            // This must be read before FreeSpinsInfo is set to null at the end of HandleResponse;
            // otherwise this dereference fails.
            specGroup.CollectCount = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count;

            result.SpecGroups = new List<SpecialSymbolGroup>();
            result.SpecGroups.Add(specGroup);

            if (extraParams.Any(x => x.Key == "selectedSymbolId"))
            {
                // The Any check guarantees FirstOrDefault finds an entry here, but int.Parse
                // throws if its value is not an integer string.
                result.bonusWin = int.Parse(extraParams.FirstOrDefault(x => x.Key == "selectedSymbolId").Value);
            }

            var roundRespose = new BonusRound();
            roundRespose.roundNumber = 0;
            roundRespose.roundType = "T1";
            roundRespose.attemps = 1;
            roundRespose.attempsUsed = 0;

            var bonusResponse = new BonusResponse
            {
                type = "pickBonus",
                BonusStarted = false,
                BonusFinished = false,
                currentRound = roundRespose,
                result = result
            };

            // The bonus replaces the scatter info on the shared response object, so later readers
            // of CurrentResponse see the pick bonus instead of the free-spins group.
            _gameStateMachine.CurrentResponse.ScatterInfo = bonusResponse;
            _gameStateMachine.CurrentResponse.FreeSpinsInfo = null;
        }
    }
}
