/*
 * Finds runs of identical icons stacked in one reel and turns them into long icons. After each
 * reel stops, the cells of that reel are scanned top-down for icons 3 to 7, where an index above
 * 30 first has 30 subtracted. Each run of two or more is recorded by cell index, and its render
 * node and the shared Game101LongAnimIconRenderer are enabled. When the whole slot stops, every
 * run's cells get new DrawableIndex values that encode the icon, the run length and the cell's
 * place in the run. Entering Accelerate first disables the renderer and clears the per-reel flags.
 * Entering Animation resets any long icon that touches a win line and forgets all recorded runs.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101 {
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game101SubsituteIconOnReelStopProvider {
        private readonly ServiceContainer _container;

        private readonly Game101LongAnimIconRenderer _renderer;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine _reelEngine;
        
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected readonly Node _root;
        protected readonly IGameResourcesProvider _gameResourceProvider;

        public Game101SubsituteIconOnReelStopProvider(ServiceContainer container) {
            _container = container;
            // Game101LongAnimIconRenderer must already be registered in the container, because
            // this provider shares that instance and feeds it runs.
            _renderer = _container.GetService<Game101LongAnimIconRenderer>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _root = container.GetService<ISlotGame>().GameNode;
            // The handlers are wired before _iconNodeProvider and _gameResourceProvider are set,
            // which works because none of the handlers use those two fields.
            InitSubscribes();
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
        }

        private void InitSubscribes() {
            _reelEngine.ReelStoped += OnReelStopped;
            _reelEngine.SlotStoped += OnSlotStopped;
            // The new action runs before the existing Accelerate enter action, so the renderer's
            // records are cleared and every reel is marked unchanged before a new spin proceeds.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new FuncIntervalAction(()=> {
                    _renderer.IsEnabled = false;
                    // Keys are treated as reel numbers 0 through Count minus one, matching how
                    // they are filled at the end of this method.
                    for (int i = 0; i < _changedIconsReels.Keys.Count; i++) {
                        _changedIconsReels[i] = false;
                    }
                    
                }, true),
                _gameStateMachine.Accelerate.EnterAction);

            // This action runs after the existing Animation enter action.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                _gameStateMachine.Animation.EnterAction,
                new FuncIntervalAction(() => {
                    RemoveLongIcons();
                }, true));
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++) {
                _changedIconsReels.Add(i, false);
            } 
        }
        /// <summary>
        /// Builds the set of distinct cell indexes from all win lines. It then sends default to
        /// each long icon that has at least one recorded cell in that set. Recorded cells use line
        /// * ReelCount + reel and are compared directly with IconsIndexes.
        /// </summary>
        private void RemoveLongIcons() {
            var markedForRemove = new List<string>();
            
            var lineWinInfos = _gameStateMachine.CurrentResponse.WinLines;
            var icons = new List<int>();
            foreach (var lineWinInfo in lineWinInfos) {
                foreach (var index in lineWinInfo.IconsIndexes) {
                    if (!icons.Contains(index)) {
                        icons.Add(index);
                    }
                }
            }

            foreach (var longIconPosition in _longIconPositions) {
                foreach (var iconIndex in longIconPosition.Value) {
                    if (icons.Contains(iconIndex)) {
                        markedForRemove.Add(longIconPosition.Key);
                        // One winning cell is enough, so each key is marked once.
                        break;
                    }
                }
            }

            foreach (var key in markedForRemove) {
                var icon = _renderer.GetLongIcon(key);
                icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
            // All runs are forgotten, including those that were not on a win line.
            _longIconPositions.Clear();
        }

        private void EnableRender(int iconIndex) {
            var node = this._root.FindById("renderIcon_" + iconIndex);
            node.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        private void DisableRender(int iconIndex) {
            var node = this._root.FindById("renderIcon_" + iconIndex);
            node.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void OnReelStopped(int reel) {
            for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++) {
                var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                int iconIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                // Indexes above 30 fold back by 30, so 35 and 5 count as the same icon.
                if (iconIndex > 30) iconIndex -= 30;
                // Only icons 3 to 7 inclusive can form long icons.
                if (iconIndex > 7 || iconIndex < 3) continue;
                int previousLine = line + 1;
                int count = -1;
                while (previousLine < 4) {
                    var previousEntity = _reelEngine.GetReelStopedEntities(reel, previousLine, true).FirstOrDefault();
                    int previousIconIndex = previousEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    if (previousIconIndex > 30) previousIconIndex -= 30;
                    if (previousIconIndex == iconIndex) {
                        // The first match creates the entry and seeds it with the starting cell,
                        // because the starting cell is only known to be part of a run once a
                        // neighbour matches.
                        if (!_longIconPositions.ContainsKey(iconIndex+ "_" + reel)) {
                            _longIconPositions.Add(iconIndex + "_" +reel, new List<int>());
                            _longIconPositions[iconIndex + "_" + reel].Add(((int)_reelEngine.ReelConfig.ReelCount) * line + reel);
                        }
                        _longIconPositions[iconIndex + "_" + reel].Add(((int)_reelEngine.ReelConfig.ReelCount) * previousLine + reel);
                        count++;
                        previousLine++;
                    } else {
                        break;
                    }
                }
                // A count above -1 means at least two stacked cells matched.
                if (count > -1) {
                    // The Y of the run's top cell positions the long icon.
                    float entityPositionY = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")).Y;
                    EnableRender(iconIndex);
                    _renderer.IsEnabled = true;
                    _renderer.AddInfo(reel, iconIndex, count, entityPositionY);
                    // Skipping to the run's last line keeps cells inside a run from starting a
                    // second run.
                    line = previousLine - 1;
                }
            }
            // Reels stopped before this point stay true until the next Accelerate entry. A reel
            // number outside 0 to ReelCount minus one throws in IsReelIconsChanged.
            _changedIconsReels[reel] = true;
        }
        public bool IsReelIconsChanged(int reel) => _changedIconsReels[reel];
        /// <summary>
        /// The scan repeats the run detection of OnReelStopped but does not skip past a run. That
        /// is harmless because the rewritten ids, even after subtracting 30, fall outside 3 to 7.
        /// For example, 500 becomes 470.
        /// </summary>
        private void OnSlotStopped() {
            for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++) {
                for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++) {
                    var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                    int iconIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    if (iconIndex > 30) iconIndex -= 30;
                    if (iconIndex > 7 || iconIndex < 3) continue;
                    int previousLine = line + 1;
                    int count = -1;
                    while (previousLine < 4) {
                        var previousEntity = _reelEngine.GetReelStopedEntities(reel, previousLine, true).FirstOrDefault();
                        int previousIconIndex = previousEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        if (previousIconIndex > 30) previousIconIndex -= 30;
                        if (previousIconIndex == iconIndex) {
                            count++;
                            previousLine++;
                        } else {
                            break;
                        }
                    }
                    if (count > -1) {
                        for (int k = -1; k <= count; k++) {
                            var hiddenEntity = _reelEngine.GetReelStopedEntities(reel, line + k + 1, true).FirstOrDefault();
                            // The new id is icon * 10^(count+2) + position. For icon 5, a two-cell
                            // run becomes 500 and 501, and a three-cell run becomes 5000, 5001 and
                            // 5002. A four-cell run starts at 50000, which exceeds 10000, so
                            // integer division and the added 100 give 5100 through 5103.
                            int newId = (int)(iconIndex * Math.Pow(10, (count + 2)) + k + 1);
                            if (newId > 10000) {
                                newId = newId/10 + 100 + k + 1;
                            }
                            // The component is removed and added again to replace its value.
                            hiddenEntity.RemoveComponent("DrawableIndex");
                            hiddenEntity.AddComponent("DrawableIndex", newId);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keys are icon_reel, and values are cell indexes computed as line * ReelCount + reel.
        /// </summary>
        private Dictionary<string, List<int>> _longIconPositions = new Dictionary<string, List<int>>();
        /// <summary>
        /// Holds one flag per reel, keyed 0 to ReelCount minus one.
        /// </summary>
        private Dictionary<int, bool> _changedIconsReels = new Dictionary<int, bool>();
    }
}
