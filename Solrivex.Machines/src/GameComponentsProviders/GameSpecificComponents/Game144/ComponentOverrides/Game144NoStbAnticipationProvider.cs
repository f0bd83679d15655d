/*
 * Decides, for this game's anticipation, whether a symbol that lands on a reel can still lead to a
 * win. The check reads the current response from the state machine. It first blocks anticipation
 * in certain free-spins states. For two symbol ids it looks for reels that are completely covered
 * by the symbol. It maps a block of seven ids onto the base check for id 20, and it hands every
 * other symbol to the inherited logic.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    class Game144NoStbAnticipationProvider : NoStbAnticipationProviderWithCustomConfig
    {
        public Game144NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
        {
            // The state-machine field is filled here so that IsWinPossible can read the current
            // response whenever it is called.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // Because && binds tighter than ||, this returns false in two cases. The first is a
            // round named "respins" past its "started" and "groupSwitched" events. The second is
            // any round with another name whose event is "groupSwitched". The second clause uses
            // ?. so it is simply false when FreeSpinsInfo is null.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins"
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "respins" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched")
                return false;

            int count2;

            switch (symbolId)
            {
                case 1:
                case 11:
                // Counts the reels from 0 up to and including this reel on which every visible row
                // shows this symbol. For example, if reel 1 is fully covered by 11 and the call is
                // for reel 2, the count is 1 and the result is true.
                count2 = _gameStateMachine.CurrentResponse.ViewReels.Take(reel + 1)
                                           .Count(arg => arg.All(symbol => symbol == symbolId));
                return count2 >= 1 ? true : false;
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                // Ids 20 through 26 all get the same result as the base check for id 20.
                return base.IsWinPossible(20, reel);
            }

            return base.IsWinPossible(symbolId, reel);
        }
    }
}
