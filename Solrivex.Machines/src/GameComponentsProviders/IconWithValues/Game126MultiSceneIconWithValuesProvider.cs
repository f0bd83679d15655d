/*
 * Supplies the values shown on activator symbols for one slot game. SetIconPrice reads activator
 * special symbol groups from the current response and finds, on each group's reel, the row holding
 * the symbol that matches its SubType. It stores a win_txt description under that position in the
 * inherited _valueDescriptions map. GetFakeValueDescription returns random values chosen by symbol
 * id, scaled by the session's total bet only for symbol 14.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class Game126MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private SlotSession _slotSession;
        private Random _rand = new Random();

        public Game126MultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
        }

        #region Private

        /// <summary>
        /// Base activators are used unless none exist. Free activators replace them when base ones
        /// are missing, or whenever free spins info is present with an event other than started.
        /// </summary>
        protected override void SetIconPrice()
        {
            var activators = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.Where(s => (s.Type == "ActivatorReelState_base"))
                .ToList();

            if (activators == null || !activators.Any())
            {
                activators = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(s => (s.Type == "ActivatorReelState_free"))
                    .ToList();
            }

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                activators = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(s => (s.Type == "ActivatorReelState_free"))
                    .ToList();
            }

            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                activators = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(s => (s.Type == "ActivatorReelState_free"))
                    .ToList();
            }

            if (activators == null || !activators.Any())
                return ;

            // The group's first position is read as its reel index, and it is also the fallback
            // key when no matching symbol is found.
            foreach (var group in activators)
            {
                var reel = group.Positions.FirstOrDefault().GetValueOrDefault();
                var position = group.Positions.FirstOrDefault().GetValueOrDefault();
                // Rows are scanned in index order and the last matching row wins. The key is row ×
                // 5 + reel, so reel 2, row 1 gives 7.
                for (int drawId = 0; drawId < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; drawId++)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel][drawId] == 14
                        && group.SubType == "act_prize")
                        position = drawId * 5 + reel;
                    else if (_gameStateMachine.CurrentResponse.ViewReels[reel][drawId] == 17
                        && group.SubType == "act_fs")
                        position = drawId * 5 + reel;
                    else if (_gameStateMachine.CurrentResponse.ViewReels[reel][drawId] == 18
                        && group.SubType == "act_fs")
                        position = drawId * 5 + reel;
                    else if (_gameStateMachine.CurrentResponse.ViewReels[reel][drawId] == 15
                        && group.SubType == "act_mult")
                        position = drawId * 5 + reel;
                }

                // An existing entry at the key is replaced rather than duplicated.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }

                _valueDescriptions.Add(position, new MultiSceneIconValueDescription("win_txt", group.TotalJackPotWin, position, group.SubType));
            }
        }

        /// <summary>
        /// Symbol 14 gets 8 to 19 times the total bet, so 10 × bet 5 = 50. Symbol 15 gets one of
        /// the five listed multipliers, since Next(0, 5) yields an index from 0 to 4. Symbols 17
        /// and 18 get a plain 8 to 19, and any other drawId returns null.
        /// </summary>
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            var position = ReelEngine.GetPosition(reel, line);

            var credits = _slotSession.TotalBet;
            var response = _gameStateMachine.CurrentResponse;
            
            var multipliers = new List<int>() { 2, 3, 5, 8, 10 };

            switch (drawId)
            {
                case 14:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(8, 20) * credits,
                        position, "minor");
                case 15:
                    return new MultiSceneIconValueDescription("win_txt", multipliers[_rand.Next(0, 5)],
                        position, "minor");
                case 17:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(8, 20) * 1,
                        position, "minor");
                case 18:
                    return new MultiSceneIconValueDescription("win_txt", _rand.Next(8, 20) * 1,
                        position, "minor");
                default: return null;
            }
        }


        #endregion

    }
}
