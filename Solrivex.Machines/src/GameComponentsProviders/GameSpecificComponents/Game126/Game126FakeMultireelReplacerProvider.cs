/*
 * Builds the fake reel strip grid that is shown while the reels spin, and hands it to the icon
 * enumerator. The constructor subscribes the builder to the state machine's Accelerate entry, but
 * only when the session's game id appears in the semicolon-separated client property; otherwise it
 * leaves the services unset. On each Accelerate the grid comes from a config entry keyed by the
 * spinning reel id, or from the free-spins reels. Cells equal to 1000 are then replaced from the
 * response's substitute views. Reels whose activator group has a CollectCount of 2 are overwritten
 * from one of two built-in tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
    /// <summary>
    /// Uses its own Accelerate handler in place of the base class's spin hook, which is overridden
    /// below with an empty body.
    /// </summary>
    public class Game126FakeMultireelReplacerProvider : FakeMultireelReplacerProvider
    {
        System.Random _rand;
        public Game126FakeMultireelReplacerProvider(Pulse.ServiceContainer container) : base(container)
        {
            _rand = new System.Random();
            // Sets the base-class fields that the handler reads later, so they must be assigned
            // before the subscription is made.
            this._container = container;
            _clientProperties = container.GetService<IClientProperties>();
            var partnerGameId = container.GetService<SlotSession>().GameId;
            // The default is an empty string, which splits into one empty entry, so the game id
            // check below fails unless the id itself is empty.
            var availablePerSlotStr = _clientProperties.Get<string>("features.multiReplaceStaticConfig.enabledPerSlot", "");
            var availablePerSlotArr = availablePerSlotStr.Split(';');

            // Leaves _iconEnumerator, _gameConfigProvider and _gameStateMachine unassigned and
            // subscribes nothing, so the handler never runs for other games.
            if (!availablePerSlotArr.Contains(partnerGameId))
                return;

            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameConfigProvider = container.GetService<IGameConfigProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // After this, each entry into Accelerate rebuilds the grid from the current response.
            _gameStateMachine.Accelerate.Entered += NewIconsDependOnSpinWithActivators;
        }

        protected virtual void NewIconsDependOnSpinWithActivators()
        {                            
            // Returns without setting reels when there is no config or no response yet, so the
            // enumerator keeps whatever grid it already had.
            if (_gameConfigProvider?.GameConfig == null || _gameStateMachine.CurrentResponse == null)                
                return;

            int[][] icons;
            if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
            {
                // For example, a SpinningReelId of "2" reads the fake config named
                // "staticConfig_2".
                icons = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_" + _gameStateMachine.CurrentResponse.SpinningReelId);
            }
            else
            {
                icons = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                // Only applies during free spins after the starting spin. The reels are looked up
                // by the free-spins name, taken from the previous response when one exists and
                // from the current one otherwise.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    var gameConfigController = _container.GetService<GameConfigController>();
                    if (gameConfigController != null)
                    {
                        if (_gameStateMachine.PreviousResponse != null)
                            icons = gameConfigController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name);
                        else
                            icons = gameConfigController.GetReelsByFreeSpinsName(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                    }
                }
            }
                
            // The substitution pass runs only when the response carries substitute views. Without
            // them, any 1000 cells stay in the grid.
            var substitution = _gameStateMachine.CurrentResponse.SubstituteReelViews;
            if (substitution != null)
            {
                // Each substitute view names the reel it applies to, and only the cells on that
                // reel equal to 1000 are changed.
                for (int i = 0; i < substitution.Count(); ++i)
                {
                    for (int j = 0; j < icons[substitution[i].ReelId].Count(); ++j)
                    {
                        if (icons[substitution[i].ReelId][j] == 1000)
                        {
                            // The cell equals 1000 at this point, so the index works out to 0 and
                            // the cell always takes that view's first symbol.
                            icons[substitution[i].ReelId][j] = substitution[i].Symbols[icons[substitution[i].ReelId][j] - 1000];
                        }
                    }
                }
                
                // Any 1000 cell still left on a reel without a substitute view is set to 18, so no
                // 1000 reaches the enumerator.
                for (int i = 0; i < icons.Count(); ++i)
                {
                    for (int j = 0; j < icons[i].Count(); ++j)
                    {
                        if (icons[i][j] == 1000)
                        {
                            icons[i][j] = 18;
                        }
                    }
                }
            }                

            // Five rows, one per reel, indexed by the activator's reel position. These are used
            // when the response is neither in free spins nor at the finished free-spins event.
            var substitutionValues = new List<List<int>>
            {
                new List<int> { 5,5,10,13,12,8,8,11,3,3,3,3,3,3,14,4,10,11,3,3,9,4,13,8,8,8,8,17,12,6,4,4,14,9,11,6,9,5,5,5,15,8,6,12,2,2,2,11,10,4,12,10,17,3,7,11,3,3,9,15,11,6,3,7,9,14,7,12,2,9,3,3,4,10,5,5,10,15,12,8,8,11,3,3,3,3,3,3,12,4,10,16,3,3,9,4,10,8,8,8,8,17,12,6,4,4,9,6,11,16,9,5,5,5,12,13,6,12,2,2,2,11,10,4,17,12,10,3,7,11,3,3,9,13,11,6,3,7,15,4,7,12,2,9,3,3,4,10,5,5,10,15,12,8,8,11,3,3,3,3,3,3,13,4,10,11,3,3,9,14,10,8,8,8,8,17,12,6,4,4,9,11,9,13,9,5,5,5,12,8,6,12,2,2,2,11,10,4,12,10,14,3,7,11,3,3,9,17,11,6,3,7,9,4,7,12,2,9,16,3,4,10 },
                new List<int> { 5,5,9,13,11,5,5,11,4,4,4,4,4,4,14,6,7,5,8,4,4,8,13,3,3,3,3,16,6,3,3,6,14,12,9,5,10,3,3,3,15,6,6,11,2,2,2,9,3,5,9,10,17,7,3,8,4,7,9,15,12,3,7,4,4,14,7,12,2,10,7,4,8,11,5,5,9,15,11,5,5,11,4,4,4,4,4,4,12,6,7,16,8,4,4,8,11,3,3,3,3,17,6,3,3,6,12,5,9,16,10,3,3,3,8,14,6,11,2,2,2,9,3,5,17,9,10,7,3,8,4,7,9,13,12,3,7,4,16,4,7,12,2,10,7,4,8,11,5,5,9,15,11,5,5,11,4,4,4,4,4,4,13,6,7,5,8,4,4,14,11,3,3,3,3,17,6,3,3,6,12,9,11,13,10,3,3,3,8,6,6,11,2,2,2,9,3,5,9,10,14,7,3,8,4,7,9,17,12,3,7,4,4,4,7,12,2,10,16,4,8,11 },
                new List<int> { 7,7,12,13,11,8,4,10,5,5,5,5,5,5,14,3,4,6,9,7,7,10,13,4,4,4,4,17,8,6,6,6,14,11,10,6,3,11,9,4,15,11,3,11,2,2,2,12,8,6,12,10,17,7,8,6,5,5,9,15,12,6,9,5,5,14,10,11,2,9,5,5,10,9,7,7,12,16,11,8,4,10,5,5,5,5,5,5,10,3,4,15,9,7,7,10,9,4,4,4,4,17,8,6,6,6,11,6,10,16,3,11,9,4,4,14,3,11,2,2,2,12,8,6,17,12,10,7,8,6,5,5,9,13,12,6,9,5,15,3,10,11,2,9,5,5,10,9,7,7,12,15,11,8,4,10,5,5,5,5,5,5,13,3,4,6,9,7,7,14,9,4,4,4,4,17,8,6,6,6,11,10,6,13,3,11,9,4,4,11,3,11,2,2,2,12,8,6,12,10,14,7,8,6,5,5,9,17,12,6,9,5,5,3,10,11,2,9,16,5,10,9 },
                new List<int> { 6,6,10,13,12,8,5,9,6,6,6,6,6,6,14,3,6,6,7,11,3,5,13,5,5,5,5,16,8,4,4,6,14,11,9,3,10,5,5,12,15,3,10,12,2,2,2,12,4,5,12,9,17,4,4,7,6,3,11,15,11,6,6,9,3,14,10,9,2,10,11,3,5,9,6,6,10,16,12,8,5,9,6,6,6,6,6,6,9,3,6,15,7,11,3,5,9,5,5,5,5,17,8,4,4,6,11,3,9,16,10,5,5,12,3,13,10,12,2,2,2,12,4,5,17,12,9,4,4,7,6,3,11,13,11,6,6,9,15,3,10,9,2,10,11,3,5,9,6,6,10,15,12,8,5,9,6,6,6,6,6,6,13,3,6,6,7,11,3,14,9,5,5,5,5,17,8,4,4,6,11,9,3,13,10,5,5,12,3,3,10,12,2,2,2,12,4,5,12,9,14,4,4,7,6,3,11,17,11,6,6,9,3,3,10,9,2,10,16,3,5,9 },
                new List<int> { 6,6,11,13,12,4,6,12,7,7,7,7,7,7,14,4,4,5,8,7,3,3,13,6,6,6,6,17,4,3,3,4,14,12,10,8,6,6,6,9,15,5,7,11,2,2,2,11,10,6,11,10,17,7,5,8,4,4,12,15,9,5,8,4,4,14,4,9,2,10,7,3,3,10,6,6,11,16,12,4,6,12,7,7,7,7,7,7,9,4,4,15,8,7,3,3,10,6,6,6,6,17,4,3,3,4,12,8,10,16,6,6,6,9,5,13,7,11,2,2,2,11,10,6,17,11,10,7,5,8,4,4,12,13,9,5,8,4,16,4,4,9,2,10,7,3,3,10,6,6,11,16,12,4,6,12,7,7,7,7,7,7,13,4,4,5,8,7,3,14,10,6,6,6,6,17,4,3,3,4,12,10,8,13,6,6,6,9,5,5,7,11,2,2,2,11,10,6,11,10,14,7,5,8,4,4,12,17,9,5,8,4,4,4,4,9,2,10,16,3,3,10 },
            };
            // Five rows, one per reel, used instead of the table above during free spins or when
            // the free-spins event is "finished".
            var availableExSubstituteValues = new List<List<int>>
            {
                new List<int> { 5,5,10,14,12,8,8,11,3,3,3,3,3,3,15,4,10,11,3,3,9,4,16,8,8,8,8,9,12,6,4,4,18,9,11,6,9,14,5,5,12,8,6,12,2,2,2,11,10,4,14,12,10,3,7,11,3,3,9,15,11,6,3,7,9,4,18,12,2,9,3,3,4,10,5,5,10,15,12,8,8,11,3,3,3,3,3,3,12,16,10,11,3,3,9,4,18,8,8,8,8,15,12,6,4,4,9,4,11,6,9,14,5,5,12,8,6,12,2,2,2,11,10,4,15,12,10,3,7,11,3,3,9,18,11,6,3,7,9,4,15,12,2,9,3,3,4,10,5,5,10,18,12,8,8,11,3,3,3,3,3,3,12,4,10,11,3,3,16,4,10,8,8,8,8,18,12,6,4,4,15,9,11,6,9,5,5,16,12,8,6,12,2,2,2,11,18,4,12,10,10,3,15,11,3,3,9,18,11,6,3,7,9,4,14,12,2,9,3,3,4,10 },
                new List<int> { 5,5,9,14,11,5,5,11,4,4,4,4,4,4,15,6,7,5,8,4,4,8,16,3,3,3,3,10,6,3,3,6,18,12,9,5,10,14,3,3,8,6,6,11,2,2,2,9,3,5,14,9,10,7,3,8,4,7,9,15,12,3,7,4,4,4,18,12,2,10,7,4,8,11,5,5,9,15,11,5,5,11,4,4,4,4,4,4,12,16,7,5,8,4,4,8,18,3,3,3,3,15,6,3,3,6,12,6,9,5,10,14,3,3,8,6,6,11,2,2,2,9,3,5,15,9,10,7,3,8,4,7,9,18,12,3,7,4,4,4,15,12,2,10,7,4,8,11,5,5,9,18,11,5,5,11,4,4,4,4,4,4,12,6,7,5,8,4,16,8,11,3,3,3,3,18,6,3,3,6,15,12,9,5,10,3,3,16,8,6,6,11,2,2,2,9,18,5,9,3,10,7,15,8,4,7,9,18,12,3,7,4,4,4,14,12,2,10,7,4,8,11 },
                new List<int> { 7,7,12,14,11,8,4,10,5,5,5,5,5,5,15,3,4,6,9,7,7,10,16,4,4,4,4,10,8,6,6,6,18,11,10,6,3,14,9,4,4,11,3,11,2,2,2,12,8,6,14,12,10,7,8,6,5,5,9,18,12,6,9,5,5,3,18,11,2,9,5,5,10,9,7,7,12,16,11,8,4,10,5,5,5,5,5,5,10,16,4,6,9,7,7,10,18,4,4,4,4,15,8,6,6,6,11,6,10,6,3,14,9,4,4,11,3,11,2,2,2,12,8,6,15,12,10,7,8,6,5,5,9,18,12,6,9,5,5,3,15,11,2,9,5,5,10,9,7,7,12,18,11,8,4,10,5,5,5,5,5,5,10,3,4,6,9,7,16,10,9,4,4,4,4,18,8,6,6,6,15,11,10,6,3,11,9,16,4,11,3,11,2,2,2,12,18,6,12,8,10,7,15,6,5,5,9,18,12,6,9,5,5,3,14,11,2,9,5,5,10,9 },
                new List<int> { 6,6,10,14,12,8,5,9,6,6,6,6,6,6,15,3,6,6,7,11,3,5,16,5,5,5,5,10,8,4,4,6,18,11,9,3,10,14,5,12,3,3,10,12,2,2,2,12,4,5,15,12,9,4,4,7,6,3,11,15,11,6,6,9,3,3,18,9,2,10,11,3,5,9,6,6,10,16,12,8,5,9,6,6,6,6,6,6,9,16,6,6,7,11,3,5,18,5,5,5,5,15,8,4,4,6,11,6,9,3,10,14,5,12,3,3,10,12,2,2,2,12,4,5,15,12,9,4,4,7,6,3,11,18,11,6,6,9,3,3,15,9,2,10,11,3,5,9,6,6,10,18,12,8,5,9,6,6,6,6,6,6,9,3,6,6,7,11,16,5,9,5,5,5,5,18,8,4,4,6,15,11,9,3,10,5,5,16,3,3,10,12,2,2,2,12,18,5,12,4,9,4,15,7,6,3,11,18,11,6,6,9,3,3,14,9,2,10,11,3,5,9 },
                new List<int> { 6,6,11,14,12,4,6,12,7,7,7,7,7,7,15,4,4,5,8,7,3,3,16,6,6,6,6,9,4,3,3,4,18,12,10,8,6,14,6,9,5,5,7,11,2,2,2,11,10,6,15,11,10,7,5,8,4,4,12,15,9,5,8,4,4,4,18,9,2,10,7,3,3,10,6,6,11,16,12,4,6,12,7,7,7,7,7,7,9,16,4,5,8,7,3,3,18,6,6,6,6,15,4,3,3,4,12,4,10,8,6,14,6,9,5,5,7,11,2,2,2,11,10,6,15,11,10,7,5,8,4,4,12,18,9,5,8,4,4,4,15,9,2,10,7,3,3,10,6,6,11,18,12,4,6,12,7,7,7,7,7,7,9,4,4,5,8,7,16,3,10,6,6,6,6,18,4,3,3,4,15,12,10,8,6,6,6,16,5,5,7,11,2,2,2,11,18,6,11,10,10,7,15,8,4,4,12,18,9,5,8,4,4,4,14,9,2,10,7,3,3,10 },
            };

            // Prefers the base-game activator groups and falls back to the free-spin groups when
            // none exist. Both lookups give null when SpecialSymbolGroups is null.
            var special = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "ActivatorReelState_base").ToList();
            if (special == null || !special.Any())
            {
                special = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "ActivatorReelState_free").ToList();
            }

            // Any response with free-spins info whose event is not "started" uses the free-spin
            // activator groups instead, whatever the fallback above chose.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                special = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "ActivatorReelState_free").ToList();
            }
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                special = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "ActivatorReelState_free").ToList();
            }

            if (special != null && special.Count() != 0)
            {
                foreach (var activator in special)
                {                    
                    // Only an activator with a CollectCount of exactly 2 rewrites a reel. The reel
                    // is its first position, or reel 0 when it has no positions or the first one
                    // is null.
                    if (activator.CollectCount == 2)
                    {
                        // Walks every cell of that reel's current strip, so each table row must be
                        // at least as long as the strip it replaces.
                        for (int j = 0; j < icons[activator.Positions.FirstOrDefault().GetValueOrDefault()].Count(); ++j)
                        {
                            if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                                icons[activator.Positions.FirstOrDefault().GetValueOrDefault()][j] =
                                    availableExSubstituteValues[activator.Positions.FirstOrDefault().GetValueOrDefault()][j];
                            else if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                                icons[activator.Positions.FirstOrDefault().GetValueOrDefault()][j] =
                                    availableExSubstituteValues[activator.Positions.FirstOrDefault().GetValueOrDefault()][j];
                            else
                                icons[activator.Positions.FirstOrDefault().GetValueOrDefault()][j] =
                                    substitutionValues[activator.Positions.FirstOrDefault().GetValueOrDefault()][j];
                        }
                    }
                }               
            }

            // Passes the grid to the enumerator even when no substitution or activator changed it.
            _iconEnumerator.SetSpinedReels(icons);            
        }

        /// <summary>
        /// Empty, so any call to this hook through the base class sets no reels for this game.
        /// </summary>
        protected override void NewIconsDependOnSpin()
        {
        }
    }
}
