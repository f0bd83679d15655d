/*
 * Adds game-specific steps to the shared spin state machine and reel engine. It wraps the Stop,
 * ShortWinLines and ExtraWinLines enter actions with calls to the expansion component, resumes
 * balance updates after extra win lines, and records an expanding-wild win as a feature win. It
 * also resets icon frames on rows outside 0–2 when a reel changes direction. The helper methods
 * read the current spin response each time a deferred action runs, turning its view reels and
 * special symbol groups into positions and (position, symbol) pairs. Each wrap keeps the enter
 * action already assigned, so primary animations must be attached before this constructor runs;
 * assigning them later replaces these sequences.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165 {
    public class Game165SlotController : ResponseDependentGameComponentProvider {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private Game165ExpantionFeatureComponent _freeSpinsExpandComponent;
        private IFeatureWinHolder _featureWinHolder;

        public Game165SlotController(ServiceContainer container) : base(container) {
            _container = container;
            // The direct cast throws if the game engine is not a MultiSceneReelsEngineV2.
            _reelsEngine = (MultiSceneReelsEngineV2) Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _freeSpinsExpandComponent = Container.GetService<Game165ExpantionFeatureComponent>();
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _balanceUpdater = container.GetService<IBalanceUpdater>();
            InitSubscriptions();
        }

        private void InitSubscriptions() {
            // Scatter start, scatter stop and the gold transform run before the previously
            // assigned Stop action. Each lambda runs only when the sequence reaches it, so it
            // reads the response current at stop time. A missing earlier action becomes a
            // zero-length step.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => _freeSpinsExpandComponent.StartScatterAnim(GetScatterPos(), GetPossibleTransformIcons())),
                new LazyAction(() => _freeSpinsExpandComponent.StopScatterAnim(GetScatterPos())),
                new LazyAction(() => _freeSpinsExpandComponent.TransformIconsIntoGold(GetGoldTransformInfo(), GetScatterPos())),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));

            // The order is reversed here: the existing short win lines action finishes first, then
            // symbols are expanded.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => _freeSpinsExpandComponent.ExpandSymbol(GetFreeSpinsExpansionInfo(), GetScatterPos()))
                );

            (_gameStateMachine as Game165ExtendedGameStateMachine<ISpinResponse>).ExtraWinLines.EnterAction = new SequenceAction(
                new LazyAction(() => _freeSpinsExpandComponent.ShowWinLines()),
                (_gameStateMachine as Game165ExtendedGameStateMachine<ISpinResponse>).ExtraWinLines.EnterAction ?? new EmptyIntervalAction(0)
                );

            (_gameStateMachine as Game165ExtendedGameStateMachine<ISpinResponse>).ExtraWinLines.Exited += () => {
                // Balance updates resume in base-game spins and on the spin whose free spins event
                // is "started"; later free spins leave them as they are.
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") {
                    _balanceUpdater.ResumeUpdate(true);
                }
            };

            _gameStateMachine.WaitAccelerationComplete.Exited += () => {
                // Only the first ExpandingWild win position is added, once per exit from the wait
                // state.
                if (_gameStateMachine.CurrentResponse.WinPositions != null && _gameStateMachine.CurrentResponse.WinPositions.Any(p => p.Type == "ExpandingWild")) {
                    ReelWinPostion wp = _gameStateMachine.CurrentResponse.WinPositions.FirstOrDefault(p => p.Type == "ExpandingWild");
                    _featureWinHolder.AddFeatureWinForCurrentSpin(wp.Win);
                }
            };

            _reelsEngine.ReelDirectionChanged += (reel) => {
                // Rows run from -AdditionalUpLines up to LineCount - AdditionalUpLines - 1,
                // skipping rows 0 to 2. For example, AdditionalUpLines 1 and LineCount 5 give rows
                // -1 to 3, so only rows -1 and 3 are reset to "default_frame".
                int i = -(int)_reelsEngine.InternalConfig.AdditionalUpLines;
                while (i < (int)_reelsEngine.InternalConfig.LineCount - (int)_reelsEngine.InternalConfig.AdditionalUpLines) {
                    if (i >= 0 && i < 3) {
                        i++;
                        continue;
                    }
                    var reelStoppedEntities = _reelsEngine.GetReelStopedEntities(reel, i, false);
                    foreach (var e in reelStoppedEntities) {
                        _reelsEngine.SwitchIconToState(e, "default_frame");
                    }
                    i++;
                }
            };
        }

        private int GetScatterPos() {
            // After free spins have started, no position is reported, so the scatter animations
            // get -1.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
                return -1;
            }
            for (int r = 0; r < (int)_reelsEngine.ReelConfig.ReelCount; r++) {
                for (int l = 0; l < (int)_reelsEngine.ReelConfig.LineCount; l++) {
                    int icon = _gameStateMachine.CurrentResponse.ViewReels[r][l];
                    // Scans reel by reel, top row first, and returns the engine position of the
                    // first icon whose id is 11 to 18; -1 if none.
                    if (icon > 10 && icon < 19) {
                        return _reelsEngine.GetPosition(r, l);
                    }
                }
            }
            return -1;
        }



        private List<Game165FreeSpinExpansionInfo> GetFreeSpinsExpansionInfo() {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "GoldGroup")) {
                return null;
            }
            SpecialSymbolGroup group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "GoldGroup").FirstOrDefault();
            List<Game165FreeSpinExpansionInfo> result = new List<Game165FreeSpinExpansionInfo>();
            // Row 0 of Positions2d holds positions and row 1 holds the matching symbol ids at the
            // same index, so row 1 must be at least as long as row 0.
            for (int i = 0; i < group.Positions2d[0].Count; i++) {
                result.Add(new Game165FreeSpinExpansionInfo(group.Positions2d[0][i].Value, group.Positions2d[1][i].Value));
            }
            return result;
        }

        private List<Game165FreeSpinExpansionInfo> GetGoldTransformInfo() {
            // Gold transforms apply only outside free spins; null tells the component there is
            // nothing to transform.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins) {
                return null;
            }
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "GoldGroup")) {
                return null;
            }
            SpecialSymbolGroup group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "GoldGroup");
            int sPos = GetScatterPos();
            List<Game165FreeSpinExpansionInfo> result = new List<Game165FreeSpinExpansionInfo>();
            for (int i = 0; i < group.Positions2d[0].Count; i++) {
                // The position returned by GetScatterPos is left out, so it is not turned into
                // gold. During free spins that position would be -1, but free spins have already
                // returned null above.
                if (group.Positions2d[0][i] != sPos) {
                    result.Add(new Game165FreeSpinExpansionInfo(group.Positions2d[0][i].Value, group.Positions2d[1][i].Value));
                }
            }
            return result;
        }

        private List<int> GetPossibleTransformIcons() {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins) {
                return new List<int>();
            }
            // An empty list is returned when neither a GoldGroup nor a NoGoldGroupChance group is
            // present.
            if ((_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                   !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "GoldGroup")) &&
                (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                   !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "NoGoldGroupChance"))) {
                return new List<int>();
            }
            List<int> result = new List<int>();
            // A GoldGroup takes precedence: its row-0 position values are returned. Otherwise the
            // Positions of the first NoGoldGroupChance group are used.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "GoldGroup")) {
                SpecialSymbolGroup group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "GoldGroup");
                int sPos = GetScatterPos();
                for (int i = 0; i < group.Positions2d[0].Count; i++) {
                    result.Add(group.Positions2d[0][i].Value);
                }
            } else {
                result = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "NoGoldGroupChance").Positions.Select(p => p.Value).ToList();
            }
            return result;
        }
    }

    /// <summary>
    /// A plain pair of a reel position and a symbol id, passed to the expansion component.
    /// </summary>
    public class Game165FreeSpinExpansionInfo {
        public int Position;
        public int SymbolId;

        public Game165FreeSpinExpansionInfo(int pos, int id) {
            Position = pos;
            SymbolId = id;
        }
    }
}
