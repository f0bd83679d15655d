/*
 * Hooks game-specific steps into the shared game state machine by wrapping the enter actions of
 * its states (free-spins popups, init, recovery, accelerate, stop, stopping) in sequences built on
 * demand. Each builder reads marker-tagged special-symbol groups from the current response, such
 * as "HoldPositions", "PrizeSymbol", "Chest" and "HoldNextSpins" and their "_restore" variants. It
 * turns them into calls on the sticky-prize, prize, frame and anticipation helpers taken from the
 * service container. Most builders return an action tree for the state machine to run, but some
 * change the reel engine's FrozenReels directly while building. The reel engine's stop event also
 * drives per-reel frame display outside the state machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155 {
    /// <summary>
    /// Game controller whose state hooks share the helpers below; all response data is read through
    /// CurrentResponse and GetSpecialSymbolsByMarker from the base provider.
    /// </summary>
    internal class Game155SlotController : ResponseDependentGameComponentProvider {
        private readonly ServiceContainer _container;

        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        /// <summary>
        /// Sticky prize helper that creates and removes sticky wilds, blanks fields, applies the
        /// initial view and reports per-reel anticipation.
        /// </summary>
        private readonly IGame155StickyPrize _stickyWildsController;

        private readonly Game155PrizeFeatureHelper _prizeController;

        private readonly Game155FrameFeatureController _frameController;

        private readonly Game155AnticipationFeatureController _anticipationController;

        private readonly Game155BetInfoProvider _betInfoProvider;

        private readonly SlotSession _slotSession;

        /// <summary>
        /// Services are resolved before InitSubscriptions because the ReelStoped subscription
        /// dereferences _reelsEngine immediately, and the wrapped state actions call the other
        /// helpers when they run.
        /// </summary>
        public Game155SlotController(ServiceContainer container) : base(container) {
            _container = container;
            _stickyWildsController = container.GetService<IGame155StickyPrize>();
            _prizeController = container.GetService<Game155PrizeFeatureHelper>();
            _frameController = container.GetService<Game155FrameFeatureController>();
            _anticipationController = container.GetService<Game155AnticipationFeatureController>();
            _betInfoProvider = container.GetService<Game155BetInfoProvider>();
            _slotSession = container.GetService<SlotSession>();
            // The explicit cast throws InvalidCastException if the engine is any other type, and
            // FrozenReels, ReelStoped and the position helpers are all used through this typed
            // field.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            InitSubscriptions();
        }

        /// <summary>
        /// Each state keeps its existing EnterAction and gains a game-specific LazyAction. The
        /// position inside the SequenceAction decides whether the game step runs before or after
        /// the default. The "?? new EmptyIntervalAction(0)" keeps the sequence valid when a state
        /// has no default action.
        /// </summary>
        private void InitSubscriptions() {
            // The game's popup preparation runs after the default popup action.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(BeginFreeSpinsPopupAction)
            );

            // Free-spins cleanup runs before the default end-popup action, so chests, sticky wilds
            // and counters are reset first.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(EndFreeSpinsPopupAction),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0)
            );

            // After the default short win-line display, the collected free-spin icons are
            // gathered.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(BeginFsAction)
            );

            // The restore steps run before the default recovery action.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(FreeSpinsRecoveryAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0)
            );

            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(StopAction)
            );

            _gameStateMachine.Init.EnterAction = new SequenceAction(
                _gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(InitAction)
            );

            // Chest setup and counter changes run before the default acceleration.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(AccelerateAction),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0)
            );

            // PreprocessResponse runs first so the fake response's view reels are rewritten before
            // the default action uses them. The sequence then ends with a condition on the frame
            // controller's animations being finished.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(() =>PreprocessResponse()),
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0),
                new ConditionAction(() => _frameController.IsAnimationsFinished)
            );

            // A condition requiring every anticipation flag to be false is appended; an empty flag
            // collection also satisfies All.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => _anticipationController.IsAnticipationActive.All(x => !x))
            );

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => _anticipationController.IsAnticipationActive.All(x => !x))
            );

            // Runs once per reel as it stops, receiving that reel's index.
            _reelsEngine.ReelStoped += ShowFramesOnReelStop;
        }

        /// <summary>
        /// Rewrites the reels of a fake response only when both responses exist, the current one is
        /// fake and has ViewReels, and the previous response's free-spins name is "free". Every
        /// cell in ReelCount by LineCount is set to 12. For example, 5 reels of 4 lines overwrite
        /// 20 cells, so ViewReels must be at least that large. The work happens while building, and
        /// the returned action is empty.
        /// </summary>
        private AbstractAction PreprocessResponse() {
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null && _gameStateMachine.CurrentResponse.IsFakeResponse && _gameStateMachine.CurrentResponse?.ViewReels != null) {
                if (_gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "free") {
                    for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) {
                        for (var j = 0; j < _reelsEngine.ReelConfig.LineCount; j++) {
                            _gameStateMachine.CurrentResponse.ViewReels[i][j] = 12;
                        }
                    }
                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Waits with an 800 interval, then runs the sticky-feature reset steps and frame removal
        /// in parallel.
        /// </summary>
        private AbstractAction BeginFreeSpinsPopupAction() {
            var list = new
                List<AbstractAction> {
                    new EmptyIntervalAction(800)
                };

            var list1 = new List<AbstractAction>();
            // The zero-length seed keeps the parallel list non-empty even if ReelCount is 0.
            list1.Add(new EmptyIntervalAction(0));
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) {
                list1.Add(new SequenceAction(_stickyWildsController.DisableFeature(false), _stickyWildsController.AllFieldBlank()));
            }
            list1.Add(_frameController.RemoveAllFrames());

            list.Add(new ParallelAction(list1));
            return new SequenceAction(list);
        }

        private AbstractAction EndGameAction() {
            var list = new List<AbstractAction>();
            return new SequenceAction(list);
        }

        /// <summary>
        /// Wraps the free-spin icon collection so it runs as one step after the short win lines.
        /// </summary>
        private AbstractAction BeginFsAction() {
            var actionList = new List<AbstractAction>();
            actionList.Add(CollectFsIcon());
            return new SequenceAction(actionList);
        }

        /// <summary>
        /// The reset order is: chests disabled on all reels in parallel, sticky feature off,
        /// initial view applied, sticky wilds rebuilt from restore markers, frames shown, counters
        /// restored. FrozenReels.Clear runs as the sequence is built, before any of these actions
        /// play.
        /// </summary>
        private AbstractAction EndFreeSpinsPopupAction() {
            var list = new
                List<AbstractAction>();
            List<AbstractAction> parallel = new List<AbstractAction>();
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) {
                parallel.Add(_prizeController.DisableChest(i));
            }

            list.Add(new ParallelAction(parallel));

            list.Add(_stickyWildsController.DisableFeature(false));
            list.Add(InitialView());
            list.Add(StickyWildFeatureCreation(true));
            list.Add(ShowRecoverBGFrames());
            list.Add(SetSpinCount(true));
            _reelsEngine.FrozenReels.Clear();
            return new SequenceAction(list);
        }

        /// <summary>
        /// Recovery blanks every field first so the restored sticky wilds, chests and frozen reels
        /// start from an empty board.
        /// </summary>
        private AbstractAction FreeSpinsRecoveryAction() {
            var list = new
                List<AbstractAction>();
            list.Add(_stickyWildsController.AllFieldBlank());
            list.Add(StickyWildFeatureCreation(true));
            list.Add(RestoreChest());
            list.Add(FreezeReelsOnRecovery());
            return new SequenceAction(list);
        }

        /// <summary>
        /// The stop steps run strictly in order: prize icons into chests, collected reels, wheel
        /// wins, the final chest collection, and last the sticky entries removed from the map.
        /// </summary>
        private AbstractAction StopAction() {
            var list = new
                List<AbstractAction>();
            list.Add(CollectPrizeOnFs());
            list.Add(CollectReel());
            list.Add(CollectReelWithWheel());
            list.Add(CollectChests());
            list.Add(new FuncIntervalAction(() => _stickyWildsController.RemoveStickyFromMap(), true));
            return new SequenceAction(list);
        }

        /// <summary>
        /// On init, sticky wilds and counters are restored from the "_restore" markers before the
        /// start frames are drawn.
        /// </summary>
        private AbstractAction InitAction() {
            var list = new
                List<AbstractAction>();

            list.Add(StickyWildFeatureCreation(true));
            list.Add(SetSpinCount(true));
            list.Add(ShowStartFrames());
            return new SequenceAction(list);
        }

        /// <summary>
        /// When free spins have just started, each reel's chest is reset to 0, its counter opened
        /// and the chest enabled. The counter value comes from the HoldNextSpins group whose
        /// FirstPosition equals the reel index, otherwise 0. For example, one group with
        /// FirstPosition 2 and CollectCount 3 opens reel 2 at 3 and the other reels at 0.
        /// </summary>
        private AbstractAction AccelerateAction() {
            var spins = GetSpecialSymbolsByMarker(CurrentResponse, "HoldNextSpins")?.ToList();
            var list = new List<AbstractAction>();
            var parallel = new List<AbstractAction>();
            parallel.Add(new EmptyIntervalAction(0));
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started") {
                for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) {
                    if (spins != null && spins.Count != 0) {
                        parallel.Add(new SequenceAction(
                            _prizeController.SetChestValueFS(i, 0),
                            _prizeController.OpenCounter(i, spins.FirstOrDefault(gr => gr.FirstPosition == i)?.CollectCount ?? 0),
                            _prizeController.EnableChest(i)
                        ));
                    }
                    else {
                        parallel.Add(new SequenceAction(
                            _prizeController.SetChestValueFS(i, 0),
                            _prizeController.OpenCounter(i, 0),
                            _prizeController.EnableChest(i)
                        ));
                    }
                }
            }

            // Outside free spins, blanks are removed before the chest steps.
            if (!CurrentResponse.IsFreeSpins) list.Add(_stickyWildsController.RemoveBlanks());
            list.Add(new ParallelAction(parallel));
            // && binds tighter than ||, so this reads as: bet unchanged, or free spins still
            // running. While free spins are running and not finished, DecreaseSpinCount's own
            // check adds only its empty action, so counters actually drop outside free spins or at
            // the finish, when the bet matches.
            if (_slotSession.TotalBet == _betInfoProvider.GetCurrentBet() ||
                _gameStateMachine.CurrentResponse.IsFreeSpins &&
                !(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")) list.Add(DecreaseSpinCount());

            return new SequenceAction(list);
        }

        /// <summary>
        /// Only during free spins after the "started" spin, each WheelWin group plays a wheel
        /// action with its first position, symbol id, jackpot total and collect count. The reel
        /// given by that first position is then frozen. Outside that window the result holds only
        /// the zero-length action.
        /// </summary>
        private AbstractAction CollectReelWithWheel() {
            var reels = GetSpecialSymbolsByMarker(CurrentResponse, "WheelWin")?.ToList();
            var list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction(0));
            if (reels == null || reels.Count == 0) return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") {
                foreach (var group in reels) {
                    list.Add(_prizeController.WheelAction(
                        group.Positions.FirstOrDefault() ?? 0,
                        group.SymbolId ?? 0,
                        group.TotalJackPotWin ?? 0,
                        group.CollectCount ?? 0
                    ));
                    // This Add runs when the action plays, not at build time. The foreach variable
                    // is new on each iteration, so each closure sees its own group.
                    list.Add(new FuncIntervalAction(() => _reelsEngine.FrozenReels.Add(group.Positions.FirstOrDefault() ?? 0), true));
                }
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Works only in free spins with restore hold data. It flattens all held positions, with
        /// null becoming -1, counts them per reel and freezes a reel holding exactly 4. For
        /// example, 4 on reel 1 freezes it and 3 does not. The Contains check prevents duplicate
        /// entries, and the freezing happens at build time.
        /// </summary>
        private AbstractAction FreezeReelsOnRecovery() {
            var reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldPositions_restore")?.ToList();
            if (reels == null || reels.Count == 0) return new EmptyIntervalAction(0);
            if (!CurrentResponse.IsFreeSpins) return new EmptyIntervalAction(0);
            var positions = new List<int>();

            foreach (var group in reels) {
                positions.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
            }

            for (var reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++) {
                var count = positions.Count(pos => _reelsEngine.GetReelByPosition(pos) == reel);
                if (count == 4 && !_reelsEngine.FrozenReels.Contains(reel)) _reelsEngine.FrozenReels.Add(reel);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Chest winnings are collected only on the free-spins "finished" event, and the whole
        /// response is passed to the prize helper.
        /// </summary>
        private AbstractAction CollectChests() {
            var chests = GetSpecialSymbolsByMarker(CurrentResponse, "Chest")?.ToList();
            var list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction(0));
            if (chests == null || chests.Count == 0) return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished") {
                list.Add(_prizeController.CollectChests(CurrentResponse));
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Unlike the wheel and prize steps, this runs whatever the free-spins state. All
        /// ReelCollected positions go to one CollectReel call, and then each group's collect frame
        /// is hidden at its first position.
        /// </summary>
        private AbstractAction CollectReel() {
            var positionsToCollect = GetSpecialSymbolsByMarker(CurrentResponse, "ReelCollected")?.ToList();
            var list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction(0));
            if (positionsToCollect == null || positionsToCollect.Count == 0) return new EmptyIntervalAction(0);
            var positions = new List<int>();
            foreach (var group in positionsToCollect) {
                positions.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
            }

            list.Add(_prizeController.CollectReel(positions, CurrentResponse));
            foreach (var group in positionsToCollect) {
                list.Add(new SequenceAction(
                    new FuncIntervalAction(() => _frameController.HideCollectFrame(group.Positions.FirstOrDefault() ?? 0), true)));
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Adds one icon collection per ReelCollected group, keyed by the group's first position,
        /// with null treated as 0.
        /// </summary>
        private AbstractAction CollectFsIcon() {
            var positionsToCollect = GetSpecialSymbolsByMarker(CurrentResponse, "ReelCollected")?.ToList();
            var list = new List<AbstractAction>();

            if (positionsToCollect == null || positionsToCollect.Count == 0) return new EmptyIntervalAction(0);
            foreach (var @group in positionsToCollect) {
                list.Add(_prizeController.CollectFsIcon(@group.Positions.FirstOrDefault() ?? 0));
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Restores chests in parallel without animation. For each Chest group, the first position
        /// selects the chest, its counter is hidden and its value is set to the group's
        /// TotalJackPotWin.
        /// </summary>
        private AbstractAction RestoreChest() {
            var chestsPositions = GetSpecialSymbolsByMarker(CurrentResponse, "Chest")?.ToList();
            var list = new List<AbstractAction>();
            if (chestsPositions == null || chestsPositions.Count == 0) return new EmptyIntervalAction(0);

            foreach (var @group in chestsPositions) {
                list.Add(_prizeController.EnableChestNoAnim(@group.Positions.FirstOrDefault() ?? 0));
                list.Add(_prizeController.DisableCounter(@group.Positions.FirstOrDefault() ?? 0));
                list.Add(_prizeController.SetChestValueFS(@group.Positions.FirstOrDefault() ?? 0, @group.TotalJackPotWin ?? 0));
            }

            return new ParallelAction(list);
        }

        /// <summary>
        /// Only the first NewPrizePositions group is used. Each icon position is mapped to its
        /// reel, and the Chest group whose first position equals that reel supplies the value. For
        /// example, an icon on reel 3 with a reel-3 chest holding 50 becomes
        /// CollectIconToChest(pos, 50). This relies on Chest holding a group for each icon's reel.
        /// </summary>
        private AbstractAction CollectPrizeOnFs() {
            var icons = GetSpecialSymbolsByMarker(CurrentResponse, "NewPrizePositions")?.FirstOrDefault();
            var chests = GetSpecialSymbolsByMarker(CurrentResponse, "Chest")?.ToList();
            var list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction(0));
            if (icons == null) return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") {
                foreach (var pos in icons.Positions) {
                    var reel = _reelsEngine.GetReelByPosition(pos ?? 0);
                    list.Add(_prizeController.CollectIconToChest(
                        pos ?? 0,
                        chests.FirstOrDefault(x => (x.Positions.FirstOrDefault() ?? 0) == reel).TotalJackPotWin ?? 0
                    ));
                }
            }
            else {
                return new EmptyIntervalAction(0);
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Both markers are queried; with isRecovery set, the "_restore" list replaces the live
        /// one. Each group then sets the counter at its first position to its CollectCount.
        /// </summary>
        private AbstractAction SetSpinCount(bool isRecovery) {
            var list = new List<AbstractAction>();
            var reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldNextSpins")?.ToList();
            if (isRecovery) reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldNextSpins_restore")?.ToList();
            if (reels == null || reels.Count == 0) return new EmptyIntervalAction(0);
            foreach (var group in reels) {
                list.Add(_prizeController.EnableCounter(group.Positions.FirstOrDefault() ?? 0, group.CollectCount ?? 0));
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Draws the restored hold frames at start-up, except during free spins after the "started"
        /// spin.
        /// </summary>
        private AbstractAction ShowStartFrames() {
            var reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldPositions_restore")?.ToList();
            var list = new List<AbstractAction>();
            if (reels == null || reels.Count == 0) return new EmptyIntervalAction(0);
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") return new EmptyIntervalAction(0);
            var positions = new List<int>();
            foreach (var group in reels) {
                positions.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
            }

            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) {
                // The for-loop variable is shared across iterations, so this copy gives each
                // closure its own reel index.
                var reel = i;
                list.Add(new FuncIntervalAction(() => {
                    // Anticipation is decided when the action runs, not when it is built: any
                    // result other than -1 counts as anticipated.
                    var anticipate = _stickyWildsController.IsNeedToAnticipateReel(reel) != -1;
                    _frameController.ShowFrames(reel, positions, anticipate);
                }, true));
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Same frame drawing as ShowStartFrames but without the free-spins check, so it also runs
        /// when free spins end.
        /// </summary>
        private AbstractAction ShowRecoverBGFrames() {
            var reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldPositions_restore")?.ToList();
            var list = new List<AbstractAction>();
            if (reels == null || reels.Count == 0) return new EmptyIntervalAction(0);
            var positions = new List<int>();
            foreach (var group in reels) {
                positions.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
            }

            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) {
                var reel = i;
                list.Add(new FuncIntervalAction(() => {
                    var anticipate = _stickyWildsController.IsNeedToAnticipateReel(reel) != -1;
                    _frameController.ShowFrames(reel, positions, anticipate);
                }, true));
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Skipped during free spins after the "started" spin. A reel carrying exactly 4 prize
        /// positions gets no frames. Otherwise frames are drawn, with anticipation set when exactly
        /// 3 held positions fall on that reel. For example, 3 holds and 2 prizes gives
        /// ShowFrames(reel, holds, true).
        /// </summary>
        public void ShowFramesOnReelStop(int reel) {
            var reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldPositions")?.ToList();
            var prizes = GetSpecialSymbolsByMarker(CurrentResponse, "PrizeSymbol")?.ToList();
            var positionsForHold = new List<int>();
            if (reels != null && reels.Count != 0) {
                foreach (var group in reels) {
                    positionsForHold.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
                }
            }

            // FreeSpinsInfo is read only when IsFreeSpins is true.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") return;
            var count = positionsForHold.Count(pos => _reelsEngine.GetReelByPosition(pos) == reel);
            var count1 = 0;
            if (prizes != null && prizes.Count != 0) {
                var positionsForPrizes = new List<int>();
                foreach (var group in prizes) {
                    positionsForPrizes.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
                }

                count1 = positionsForPrizes.Count(pos => _reelsEngine.GetReelByPosition(pos) == reel);
            }

            if (count1 == 4) return;
            _frameController.ShowFrames(reel, positionsForHold, count == 3);
        }

        /// <summary>
        /// Passes the 2D positions of the first InitialView group to the sticky helper; without
        /// that marker nothing happens.
        /// </summary>
        public AbstractAction InitialView() {
            var positions = GetSpecialSymbolsByMarker(CurrentResponse, "InitialView")?.FirstOrDefault();
            var list = new List<AbstractAction>();
            if (positions == null) return new EmptyIntervalAction(0);
            list.Add(_stickyWildsController.InitialView(positions.Positions2d));

            return new SequenceAction(list);
        }

        /// <summary>
        /// Sets one reel's counter at once with no duration, using the HoldNextSpins group whose
        /// first position equals the reel. A null first position never matches, and the method
        /// returns silently when no group is found.
        /// </summary>
        public void SetSpinCount(int reel) {
            var groupForRestore = GetSpecialSymbolsByMarker(CurrentResponse, "HoldNextSpins")?.ToList().FirstOrDefault(x => x.Positions.FirstOrDefault() == reel);

            if (groupForRestore == null) return;
            _prizeController.EnableCounterNoDuration(reel, groupForRestore.CollectCount ?? 0);
        }

        /// <summary>
        /// Falls back to the "_restore" counters when the live marker is empty. Counts change only
        /// outside free spins or on the "finished" event.
        /// </summary>
        private AbstractAction DecreaseSpinCount() {
            var reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldNextSpins")?.ToList();
            var list = new List<AbstractAction>();
            list.Add(new EmptyIntervalAction(0));
            if (reels == null || reels.Count == 0) {
                reels = GetSpecialSymbolsByMarker(CurrentResponse, "HoldNextSpins_restore")?.ToList();
                if (reels == null || reels.Count == 0) return new EmptyIntervalAction(0);
            }

            if (!CurrentResponse.IsFreeSpins || CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished") {
                foreach (var group in reels) {
                    // Decrements without going below zero: 3 becomes 2, 0 stays 0, and a null
                    // count is treated as 0.
                    var count = (group.CollectCount ?? 0) == 0 ? group.CollectCount ?? 0 : (group.CollectCount ?? 0) - 1;
                    list.Add(_prizeController.EnableCounter(group.Positions.FirstOrDefault() ?? 0, count));
                }
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// With isRecovery set, both marker lists come from the "_restore" variants. The method
        /// returns empty when there are no prize groups, and it expects a hold list whenever prize
        /// groups exist. Each flattened prize position gets one parallel CreateStickyWild call,
        /// which receives the raw prize groups, the flattened holds and the flag.
        /// </summary>
        private AbstractAction StickyWildFeatureCreation(bool isRecovery) {
            var positionForHolds = GetSpecialSymbolsByMarker(CurrentResponse, "HoldPositions")?.ToList();
            var groupPrizes = GetSpecialSymbolsByMarker(CurrentResponse, "PrizeSymbol")?.ToList();
            if (isRecovery) {
                positionForHolds = GetSpecialSymbolsByMarker(CurrentResponse, "HoldPositions_restore")?.ToList();
                groupPrizes = GetSpecialSymbolsByMarker(CurrentResponse, "PrizeSymbol_restore")?.ToList();
            }

            if (groupPrizes == null || groupPrizes.Count == 0) return new EmptyIntervalAction(0);
            var prizes = new List<int>();
            foreach (var group in groupPrizes) {
                prizes.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
            }

            var positionsForHold = new List<int>();
            foreach (var group in positionForHolds) {
                positionsForHold.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
            }

            var parallel = new List<AbstractAction>();
            foreach (var pos in prizes) {
                // pos comes from a foreach, so each closure captures its own position.
                parallel.Add(new FuncIntervalAction(() => _stickyWildsController.CreateStickyWild(pos, groupPrizes, positionsForHold, isRecovery), true));
            }

            return new ParallelAction(parallel);
        }

        /// <summary>
        /// Single-cell variant: it converts the reel and line to a position and creates a sticky
        /// wild only if that position is in the first HoldPositions group. Unlike the list-based
        /// overload, it uses only the first group and always passes false for recovery.
        /// </summary>
        public void StickyWildFeatureCreation(int reel, int line) {
            var groupPositions = GetSpecialSymbolsByMarker(CurrentResponse, "HoldPositions")?.FirstOrDefault();
            var groupPrizes = GetSpecialSymbolsByMarker(CurrentResponse, "PrizeSymbol").ToList();
            if (groupPositions == null) return;
            var positions = groupPositions.Positions.Select(arg => arg ?? -1).ToList();
            if (positions.Contains(_reelsEngine.GetPosition(reel, line))) _stickyWildsController.CreateStickyWild(_reelsEngine.GetPosition(reel, line), groupPrizes, positions, false);
        }
    }
}
