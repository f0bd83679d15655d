/*
 * Hooks prize collection into the slot game's state machine. It turns the current spin response's
 * special symbol groups into lists of collect and reroll infos and hands them to
 * Game177PrizeComponent. The constructor resolves the reels engine, the prize component and the
 * balance updater from the container, then wraps state enter actions and subscribes to Stop.
 * Entering ShortWinLines runs the original action and then base-game collection, free-spins
 * collection and reroll collection, in that order. On Stop the summed prize and reroll win goes to
 * ReduceTotalWin, and scatter responses lock the balance at the response's total win.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Audio;
using Pulse.Fsm;
using Pulse.Actions;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game177
{
    /// <summary>
    /// Built by the factory registered in Game177SlotExtension, so it exists only once that
    /// extension's components are created.
    /// </summary>
    internal class Game177SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// The cast assumes the registered engine is a MultiSceneReelsEngineV2; another engine type
        /// makes the constructor throw InvalidCastException.
        /// </summary>
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Game177PrizeComponent _prizeComponent;
        private readonly IBalanceUpdater _balanceUpdater;

        /// <summary>
        /// Maps the PreviousPositions values of a ReRollSymbol group to prize names, so 0 gives
        /// "coins" and 5 gives "grand".
        /// </summary>
        private Dictionary<int, string> _prizeTypes = new Dictionary<int, string>
        {
            {0, "coins"},
            {1, "mini"},
            {2, "minor"},
            {3, "major"},
            {4, "mega"},
            {5, "grand"}
        };

        /// <summary>
        /// Maps a prize symbol id minus 20 to a prize name. The order differs from _prizeTypes:
        /// here "coins" is 5, so symbol 25 gives "coins" and symbol 20 gives "mini".
        /// </summary>
        private Dictionary<int, string> _prizeSymbolTypes = new Dictionary<int, string>
        {
            {0, "mini"},
            {1, "minor"},
            {2, "major"},
            {3, "mega"},
            {4, "grand"},
            {5, "coins"}
        };
        

        public Game177SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsEngine = (MultiSceneReelsEngineV2) Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _prizeComponent = Container.GetService<Game177PrizeComponent>();
            _balanceUpdater = _container.GetService<IBalanceUpdater>();
            // Subscriptions run in the constructor, so they are attached once for the controller's
            // lifetime.
            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            // The existing enter action is kept first. The lambdas run only when the actions fire,
            // so they read the response that is current at that moment.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction
            (
                _gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(() => _prizeComponent.CollectPrizes(GetBaseGameCollectionInfos())),
                new LazyAction(() => _prizeComponent.CollectPrizes(GetFreeSpinsCollectionInfos())),
                new LazyAction(() => _prizeComponent.CollectPrizesAndReroll(GetRerollInfos())));

            // The extra prize animation is placed before the original free-spins enter action, so
            // it plays first.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction
            (
                new LazyAction(() => _prizeComponent.ShowExtraPrizeAnimation()),
                _gameStateMachine.FreeSpins.EnterAction
            );
            
            _gameStateMachine.Stop.Entered += () =>
            {
                // Runs before the scatter check, so the win is reduced on every stop, scatter or
                // not.
                _prizeComponent.ReduceTotalWin(GetPrizeWin());
                if (_gameStateMachine.CurrentResponse.IsScatter)
                {
                    _balanceUpdater.LockBalance(_gameStateMachine.CurrentResponse.TotalWin);
                }
            };
        }

        /// <summary>
        /// Sums every collected prize plus every reroll win in the current response; returns 0 when
        /// there are no special symbol groups.
        /// </summary>
        private double GetPrizeWin()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                return 0;
            }

            // The PrizedPositions group lists positions. Each one is matched to the SymbolPrize
            // group whose FirstPosition equals it, to read its jackpot win.
            var specialSymbolGroup =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                    g.Type == "PrizedPositions");

            var prizesWin = 0d;
            if (specialSymbolGroup != null)
            {
                foreach (var position in specialSymbolGroup.Positions)
                {
                    var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == position);

                    prizesWin += group.TotalJackPotWin.Value;
                }
            }

            // Reroll wins are added on top of prize wins. When no ReRollSymbol group exists, only
            // the prize wins are returned.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReRollSymbol"))
            {
                return prizesWin;
            }

            var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Where(g => g.Type == "ReRollSymbol");

            foreach (var group in symbolGroups)
            {
                foreach (var position in group.Positions)
                {
                    // Positions and PositionsWin are parallel lists, so a position's win is read
                    // at that position's index.
                    prizesWin += group.PositionsWin[group.Positions.IndexOf(position)].Value;
                }
            }

            return prizesWin;
        }

        /// <summary>
        /// Builds one collect info per prized position, but only for non-free-spins responses. It
        /// returns null when there is no PrizedPositions group.
        /// </summary>
        private List<Game177CollectInfo> GetBaseGameCollectionInfos()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizedPositions"))
            {
                return null;
            }

            var specialSymbolGroup =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                    g.Type == "PrizedPositions");

            var infos = new List<Game177CollectInfo>();
            foreach (var position in specialSymbolGroup.Positions)
            {
                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                    g.Type == "SymbolPrize" && g.FirstPosition == position);
                
                // The flat position is split into a reel and a line so the visible symbol can be
                // read from ViewReels[reel][line].
                var reelIndex = _reelsEngine.GetReelByPosition(position.Value);
                var lineIndex = _reelsEngine.GetLineByPosition(position.Value);
                // Prize symbols are assumed to be ids 20 to 25. For example, 22 - 20 = 2 gives
                // "major". Any other id makes the dictionary lookup throw KeyNotFoundException.
                var type = _prizeSymbolTypes[_gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] - 20];
                
                infos.Add(new Game177CollectInfo(position.Value, group.TotalJackPotWin.Value, type));
            }

            return infos;
        }
        
        /// <summary>
        /// Same as the base-game builder except for the guard, which needs IsFreeSpins to be true.
        /// </summary>
        private List<Game177CollectInfo> GetFreeSpinsCollectionInfos()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizedPositions"))
            {
                return null;
            }

            var specialSymbolGroup =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                    g.Type == "PrizedPositions");

            var infos = new List<Game177CollectInfo>();
            foreach (var position in specialSymbolGroup.Positions)
            {
                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g =>
                    g.Type == "SymbolPrize" && g.FirstPosition == position);

                var reelIndex = _reelsEngine.GetReelByPosition(position.Value);
                var lineIndex = _reelsEngine.GetLineByPosition(position.Value);
                var type = _prizeSymbolTypes[_gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] - 20];

                infos.Add(new Game177CollectInfo(position.Value, group.TotalJackPotWin.Value, type));
            }

            return infos;
        }
        
        /// <summary>
        /// Used only in free spins. It returns null unless at least one ReRollSymbol group exists.
        /// </summary>
        private List<Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>> GetRerollInfos()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReRollSymbol"))
            {
                return null;
            }

            var symbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Where(g => g.Type == "ReRollSymbol");

            // Each tuple pairs a group's reroll infos with collect infos for the same positions,
            // wins and types, so a reroll can be shown and then collected.
            var infos = new List<Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>>();

            foreach (var group in symbolGroups)
            {
                var rerollInfos = new List<Game177RerollInfo>();
                var collectInfos = new List<Game177CollectInfo>();
                foreach (var position in group.Positions)
                {
                    // PreviousPositions is parallel to Positions and holds a prize type id. For
                    // example, 3 gives "major".
                    var type = _prizeTypes[group.PreviousPositions[group.Positions.IndexOf(position)].Value];
                    rerollInfos.Add(
                        new Game177RerollInfo(position.Value, group.PositionsWin[group.Positions.IndexOf(position)].Value, type));
                    collectInfos.Add(new Game177CollectInfo(position.Value, group.PositionsWin[group.Positions.IndexOf(position)].Value, type));
                }
                
                infos.Add(new Tuple<List<Game177RerollInfo>, List<Game177CollectInfo>>(rerollInfos, collectInfos));
            }
            
            return infos;
        }
    }
    
    /// <summary>
    /// Plain data for one prize to collect: its board position, its win amount and its prize name.
    /// </summary>
    public class Game177CollectInfo
    {
        public int Position;
        public double Win;
        public string Type;

        public Game177CollectInfo(int position, double win, string type)
        {
            Position = position;
            Win = win;
            Type = type;
        }
    }

    /// <summary>
    /// Plain data for one rerolled position: the position, the win it got and its prize name.
    /// </summary>
    public class Game177RerollInfo
    {
        public int Position;
        public double WinValue;
        public string Type;

        public Game177RerollInfo(int position, double winValue, string type)
        {
            Position = position;
            WinValue = winValue;
            Type = type;
        }
    }
}
