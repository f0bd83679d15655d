/*
 * Turns the current spin response's special symbol groups into data for three feature components
 * (wild transform, sticky icons and respin prizes) and runs them at game state transitions. The
 * constructor resolves the components and the reels engine from the service container, then
 * InitSubscriptions chains new steps after any existing enter actions and adds Entered handlers.
 * Each getter reads _gameStateMachine.CurrentResponse when its lambda runs, not when it is
 * subscribed. GetRespinActivationInfos also reads PreviousResponse, which is only refreshed when
 * the Scatter state is entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    /// <summary>
    /// One frozen icon to show: a reel position, the symbol id to draw there and the value shown on
    /// it. GetStickyInfo always passes symbol id 13.
    /// </summary>
    public class Game167StickyInfo
    {
        public int Position;
        public int SymbolId;
        public MultiSceneIconValueDescription Value;

        public Game167StickyInfo(int position, int symbolId, MultiSceneIconValueDescription value)
        {
            Position = position;
            SymbolId = symbolId;
            Value = value;
        }
    }

    /// <summary>
    /// In AnimationPositions, Item1 is a position and Item2 marks its side in a pair: 0 for the
    /// left member and 1 for the right.
    /// </summary>
    public class Game167TransformInfo
    {
        public List<Tuple<int, int>> AnimationPositions;
        public List<int> Positions;
        public int SymbolId;

        public Game167TransformInfo(List<Tuple<int, int>> animationPositions, List<int> positions, int symbolId)
        {
            AnimationPositions = animationPositions;
            Positions = positions;
            SymbolId = symbolId;
        }
    }

    /// <summary>
    /// NewPrizePosition holds the group's first PreviousPositions entry, so every upgrade built
    /// from one group shares it.
    /// </summary>
    public class Game167UpgradeInfo
    {
        public MultiSceneIconValueDescription NewValue;

        public int Position;
        public int NewPrizePosition;

        public Game167UpgradeInfo(MultiSceneIconValueDescription newValue, int position, int newPrizePosition)
        {
            NewValue = newValue;
            Position = position;
            NewPrizePosition = newPrizePosition;
        }
    }

    class Game167SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly Pulse.ServiceContainer _container;
        /// <summary>
        /// Maps flat positions to reel and line indexes and back. The direct cast in the
        /// constructor throws InvalidCastException if the engine is any other type.
        /// </summary>
        private readonly ReelEngine.GameComponents.MultiSceneReelsEngineV2 _reelsEngine;
        protected readonly ReelEngine.GameComponents.IIconEnumerator _iconEnumerator;
        protected readonly ReelEngine.GameComponentsProviders.IGameConfigProvider _gameConfigProvider;

        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly ReelEngine.GameConfig.IGameConfig _gameConfig;

        private Game167WildFeatureComponent _wildFeatureComponent;
        private Game167StickyComponent _stickyComponent;
        private Game167RespinPrizeComponent _respinPrizeComponent;

        public Game167SlotController(Pulse.ServiceContainer container) : base(container)
        {
            _container = container;
            _wildFeatureComponent = container.GetService<Game167WildFeatureComponent>();
            _stickyComponent = container.GetService<Game167StickyComponent>();
            _respinPrizeComponent = container.GetService<Game167RespinPrizeComponent>();
            _iconEnumerator = container.GetService<ReelEngine.GameComponentsProviders.IIconsEnumeratorProvider>().IconEnumerator;
            _gameConfigProvider = container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>();
            _gameConfig = container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

            _reelsEngine = (ReelEngine.GameComponents.MultiSceneReelsEngineV2)Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;

            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            // The earlier action runs first, or an empty one if there was none, so the chain is
            // never built on null. After it, wilds transform, then prize values upgrade, then new
            // hold prizes activate.
            GameStateMachine.Stop.EnterAction = new SequenceAction(
                GameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => _wildFeatureComponent.TransformIcons(GetTransformInfos())),
                new LazyAction(() => _respinPrizeComponent.UpdatePrizes(GetUpgradeInfos())),
                new LazyAction(() => _respinPrizeComponent.ActivatePrizes(GetRespinActivationInfos()))
            );

            // FreeSpins is wrapped twice, here and again below. Sticky icons are created first,
            // and prize activation is added after them.
            GameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                GameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => _stickyComponent.CreateStickyIcons(GetStickyInfo()))
            );

            // Init gets the same sticky creation as FreeSpins, read from whatever response is
            // current at that point.
            GameStateMachine.Init.EnterAction = new SequenceAction(
                GameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => _stickyComponent.CreateStickyIcons(GetStickyInfo()))
            );

            // This wraps the chain built above, so begin-respin activation runs after the sticky
            // icons are created.
            GameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                GameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(), new LazyAction(() => _respinPrizeComponent.ActivatePrizes(GetBeginRespinActivationInfos()))
            );

            GameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                GameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(), new LazyAction(() => _respinPrizeComponent.CollectRespinPrizes())
            );

            GameStateMachine.Stop.Entered += () =>
            {
                // Hides the sticky icons at cells that show symbol 15 in the stopped view.
                _stickyComponent.HideStickyIcons(GetStickyToRemove());
            };

            GameStateMachine.Scatter.Entered += () =>
            {
                // Snapshots the response here so that later activation can tell which hold
                // positions were already held.
                _gameStateMachine.PreviousResponse = _gameStateMachine.CurrentResponse;
            };

            GameStateMachine.BeginFreeSpinsPopup.Entered += () =>
            {
                _respinPrizeComponent.ReplaceIconsOnStartRespin();
            };

            GameStateMachine.Init.Entered += () =>
            {
                _respinPrizeComponent.ReplaceIconsOnStartRespin();
            };
        }

        /// <summary>
        /// Returns null when there is no WildFeature group. Otherwise it pairs each symbol 3 in the
        /// group with a symbol 4 at position minus or plus one on the same line. A position already
        /// in a pair is not paired again. Example: 4 at 6, 3 at 7, 4 at 8, all on one line, gives
        /// (7,1) and (6,0). The right check then skips 8 because 7 is already used.
        /// </summary>
        private Game167TransformInfo GetTransformInfos()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "WildFeature"))
            {
                return null;
            }

            var prize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "WildFeature");
            var animationPositions = new List<Tuple<int, int>>();
            foreach (var position in prize.Positions)
            {
                var reel = _reelsEngine.GetReelByPosition((int)position);
                var line = _reelsEngine.GetLineByPosition((int)position);

                // Positions are nullable ints, so they are cast before each engine lookup.
                var icon = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                //left
                if (icon == 3)
                {
                    if (prize.Positions.Contains(position - 1))
                    {
                        var left_reel = _reelsEngine.GetReelByPosition((int)position - 1);
                        var left_line = _reelsEngine.GetLineByPosition((int)position - 1);
                        var left_icon = _gameStateMachine.CurrentResponse.ViewReels[left_reel][left_line];

                        // The neighbour must share the line index as well as sit at position minus
                        // one. Flat position adjacency alone does not ensure the two cells sit
                        // side by side.
                        if (line == left_line && left_icon == 4 &&
                            !animationPositions.Any(i => i.Item1 == (int)position) && !animationPositions.Any(i => i.Item1 == position - 1))
                        {
                            animationPositions.Add(new Tuple<int, int>((int)position, 1));
                            animationPositions.Add(new Tuple<int, int>((int)position - 1, 0));
                        }
                    }

                    //right
                    if (prize.Positions.Contains(position + 1))
                    {
                        var right_reel = _reelsEngine.GetReelByPosition((int)position + 1);
                        var right_line = _reelsEngine.GetLineByPosition((int)position + 1);
                        var righ_icon = _gameStateMachine.CurrentResponse.ViewReels[right_reel][right_line];

                        if (line == right_line && righ_icon == 4 &&
                            !animationPositions.Any(i => i.Item1 == (int)position) && !animationPositions.Any(i => i.Item1 == position + 1))
                        {
                            animationPositions.Add(new Tuple<int, int>((int)position, 0));
                            animationPositions.Add(new Tuple<int, int>((int)position + 1, 1));
                        }
                    }
                }
            }
            // Every group position is returned to transform, not only the paired ones. The pairs
            // only drive the animation.
            return new Game167TransformInfo(animationPositions, prize.Positions.Select(p => p.Value).ToList(), prize.SymbolId.Value);
        }

        /// <summary>
        /// Returns null when there is no FrozenSymbols group. Otherwise it builds one sticky entry
        /// per frozen position with fixed symbol id 13.
        /// </summary>
        private List<Game167StickyInfo> GetStickyInfo()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FrozenSymbols"))
            {
                return null;
            }

            var prize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FrozenSymbols");
            var info = new List<Game167StickyInfo>();
            foreach (var position in prize.Positions)
            {
                // Each frozen position needs a SymbolPrize group with a matching FirstPosition,
                // because that group's win and subtype are read without a null check.
                var symbolPrize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == position);
                var value = new MultiSceneIconValueDescription("icon_txt", symbolPrize.TotalJackPotWin, position, symbolPrize.SubType);
                info.Add(new Game167StickyInfo((int)position, 13, value));
            }
            return info;
        }

        /// <summary>
        /// Returns null when no UpgradeGroup exists. Every UpgradeGroup is processed, not only the
        /// first.
        /// </summary>
        private List<Game167UpgradeInfo> GetUpgradeInfos()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "UpgradeGroup"))
            {
                return null;
            }

            var prizes = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "UpgradeGroup");
            var infos = new List<Game167UpgradeInfo>();

            foreach (var prize in prizes)
            {
                foreach (var newPos in prize.Positions)
                {
                    // The win is taken from PositionsWin at the same index as the position.
                    // IndexOf returns the first match, so a repeated position reuses the first
                    // win. Example: Positions [5,9] with wins [a,b] and PreviousPositions [2] give
                    // (5,a,2) and (9,b,2).
                    var value = new MultiSceneIconValueDescription("icon_txt", prize.PositionsWin[prize.Positions.IndexOf(newPos)], newPos, null);
                    infos.Add(new Game167UpgradeInfo(value, (int)newPos, prize.PreviousPositions.FirstOrDefault().Value));
                }
            }
            return infos;
        }

        private List<Tuple<int, MultiSceneIconValueDescription>> GetRespinActivationInfos()
        {
            //do not activate prizes on success response - we have another transition for this case
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return null;
            }

            // HoldPositions must be present in both the current response and the snapshot taken on
            // Scatter, or nothing is activated.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions") ||
                _gameStateMachine.PreviousResponse.SpecialSymbolGroups == null || !_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
            {
                return null;
            }

            var prize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");
            var prevPrize = this._gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");
            var result = new List<Tuple<int, MultiSceneIconValueDescription>>();
            // Only newly held positions are returned. Example: previous [3,7] and current [3,7,12]
            // activate only 12.
            foreach (var position in prize.Positions)
            {
                //if prize was active at previous frame - dont activate them again
                if (prevPrize.Positions.Contains(position))
                {
                    continue;
                }

                // As with sticky info, each newly held position needs a SymbolPrize group with
                // that FirstPosition.
                var symbolPrize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == ((int)position));
                var value = new MultiSceneIconValueDescription("icon_txt", symbolPrize.TotalJackPotWin, position, symbolPrize.SubType);
                result.Add(new Tuple<int, MultiSceneIconValueDescription>((int)position, value));
            }

            return result;
        }

        /// <summary>
        /// Covers the case that GetRespinActivationInfos skips. It runs only on a free spins
        /// response whose event is started or groupSwitched and whose name is freeRespin, and it
        /// activates every held position with no comparison against the previous response.
        /// </summary>
        private List<Tuple<int, MultiSceneIconValueDescription>> GetBeginRespinActivationInfos()
        {
            //activate prizes only on success response
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                ((_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched") ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin"))
            {
                return null;
            }

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
            {
                return null;
            }

            var prize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");
            var result = new List<Tuple<int, MultiSceneIconValueDescription>>();
            foreach (var position in prize.Positions)
            {
                var symbolPrize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == ((int)position));
                var value = new MultiSceneIconValueDescription("icon_txt", symbolPrize.TotalJackPotWin, position, symbolPrize.SubType);
                result.Add(new Tuple<int, MultiSceneIconValueDescription>((int)position, value));
            }

            return result;
        }

        private List<Tuple<int, MultiSceneIconValueDescription>> GetStickyToRemove()
        {
            // A response without ViewReels yields null. A view that has no symbol 15 yields an
            // empty list.
            if (_gameStateMachine.CurrentResponse.ViewReels == null)
            {
                return null;
            }
            var result = new List<Tuple<int, MultiSceneIconValueDescription>>();
            // Scans every reel and line cell of the view, reel by reel, so results come out in
            // that order.
            for (int r = 0; r < _reelsEngine.ReelConfig.ReelCount; r++)
            {
                for (int l = 0; l < _reelsEngine.ReelConfig.LineCount; l++)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[r][l] == 15)
                    {
                        var position = _reelsEngine.GetPosition(r, l);
                        // SpecialSymbolGroups is not null-checked here, so any cell with symbol 15
                        // needs a SymbolPrize group at that position.
                        var symbolPrize = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == position);
                        var value = new MultiSceneIconValueDescription("icon_txt", symbolPrize.TotalJackPotWin, position, symbolPrize.SubType);
                        result.Add(new Tuple<int, MultiSceneIconValueDescription>(position, value));
                    }
                }
            }
            return result;
        }
    }
}
