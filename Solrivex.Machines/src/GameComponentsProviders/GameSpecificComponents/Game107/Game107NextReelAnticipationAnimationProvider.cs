/*
 * Builds the action that runs when one reel stops, deciding whether later reels should show
 * anticipation for Game107. Each call records which anticipation icons the stopped reel shows into
 * the shared _symbols map, which maps an icon to the reels it has appeared on. If a win is still
 * reachable, the call queues acceleration of later configured reels. It also loads anticipator
 * scenes, attaches them under nodes named by symbol and next reel, and reveals them once the
 * stopped reel reports a stop or direction change. Scenes are cleared through RemoveCurrentScene
 * or RemoveScene, and both also reset _acceleratedReels, so acceleration can be requested again
 * afterwards.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107 {
    /// <summary>
    /// Animation provider for AnticipationAnimationsComponent for Game107
    /// </summary>
    class Game107NextReelAnticipationAnimationProvider : AnticipationAnimationProvider {
        /// <summary>
        /// Entities whose "anticipation" animation is stopped, and the list then emptied, whenever
        /// the Accelerate state is entered.
        /// </summary>
        private List<Entity> _animatedEntities;
        public Game107NextReelAnticipationAnimationProvider(ServiceContainer container,
                                        IHierarchicContentManager anticipationContentManager,
                                        bool stopPreviousAnticipationSound,
                                        bool stopSpinSound = true) : base(container, anticipationContentManager,stopPreviousAnticipationSound, stopSpinSound) {
            _animatedEntities = new List<Entity>();
            // The stop-and-clear step is put in front of the Accelerate state's existing enter
            // action, so that action still runs, but only after running animations are stopped.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() => new FuncIntervalAction(() => {

                if (_animatedEntities != null && _animatedEntities.Count > 0) {
                    foreach (Entity item in _animatedEntities) {
                        _reelsEngine.StopAnimation(item,"anticipation");
                    }
                    _animatedEntities.Clear();
                }
            })), _gameStateMachine.Accelerate.EnterAction);
        }

        public override AbstractAction AnticipationAction(int reel) {
            // Work happens only when at least one tracked symbol can still win from this reel and
            // display is available; otherwise the zero-length action at the end is returned.
            if (_symbols.Any(s=>IsWinPossible(s.Key,reel)) && IsAvailableForDisplay()) {
                // Adds this reel to the list of every anticipation icon it shows; the Contains
                // check keeps each reel listed once per icon, so the counts used below are counts
                // of distinct reels.
                foreach (int icon in _anticipationConfig.AnticipationIcons) {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(icon)) {
                        if (!_symbols[icon].Contains(reel)) {
                            _symbols[icon].Add(reel);
                        }
                    }
                }
                // result gets one parallel action per symbol that qualifies below;
                // iconResultActions collects the sound steps queued for the last reel.
                Dictionary<int, AbstractAction> result = new Dictionary<int, AbstractAction>();
                List<AbstractAction> afflyAnticipation = new List<AbstractAction>();
                List<AbstractAction> iconResultActions = new List<AbstractAction>();
                var _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                for (int i = 0; i < _symbols.Count; i++) {
                    var symbol = _symbols.ElementAt(i);
                    List<AbstractAction> actions = new List<AbstractAction>();
                    // Only symbols already seen on some reel that can still win counting from the
                    // next reel get actions.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1)) {
                        // Each later reel n is accelerated once the symbol has reached
                        // MinIconsForAnticipation, if n is not already accelerated and is listed
                        // for this icon; AnticipationReels is indexed in step with
                        // AnticipationIcons. For example, with a minimum of 2, the icon seen on
                        // reels 0 and 1 and listed reels {2,3,4}, all three end up in
                        // _acceleratedReels. Symbol 13 is left out of this step.
                        for (int n = reel + 1; n < _reelsEngine.ReelConfig.ReelCount; n++) {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                !_acceleratedReels.Contains(n) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(n)) {
                                if (symbol.Key != 13) {
                                    afflyAnticipation.Add(AccelerateAction(n));
                                    _acceleratedReels.Add(n);
                                }
                            }
                        }
                        // Separates every reel but the last, which may build an anticipator for
                        // the next reel, from the last reel, which only decides on sound and
                        // cleanup.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1) {
                            bool Contain = false;
                            if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key)) {
                                var indexes = Enumerable.Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count)
                                      .Where(x => _gameStateMachine.CurrentResponse.ViewReels[reel][x] == symbol.Key)
                                      .ToList();
                                foreach (var index in indexes) {
                                    if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                                        (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") &&
                                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")) {
                                        if (_gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")) {
                                            int pos = _reelsEngine.IconAnimationHelper.GetPosition(reel, index);
                                            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions != null
                                                && (!(_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions.Contains(pos)) ||
                                                                  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions.Contains(pos))) {
                                                continue;
                                            }
                                            else if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions == null) {
                                                if (_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions == null ||
                                                  !_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions.Contains(pos)) {
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    Contain = true;
                                }
                            }
                            Contain = false;
                            // An anticipator is built for reel + 1 only when this symbol has
                            // reached the minimum count and reel + 1 is among its configured
                            // anticipation reels.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1)) {
                                // Scene files are chosen by symbol id; the background scene may be
                                // missing. Both are kept hidden and inactive at the highest draw
                                // order until the stopped reel settles.
                                Node anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", symbol.Key));
                                var anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", symbol.Key));
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if (anticipationBgScene != null) {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears scenes hanging under this reel's own nodes, which were
                                // attached when the previous reel stopped, before the new ones are
                                // shown.
                                actions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                                // Nodes are named by symbol and target reel, so symbol 5 after
                                // reel 2 uses "anticipation_5_3", the same name
                                // RemoveCurrentScene(5, 3) looks up later. The foreground node is
                                // used without a null check, so the scene must define it for every
                                // symbol and reel that reaches here.
                                var parentNodeA = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbol.Key, reel + 1));
                                var parentNodeB = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbol.Key, reel + 1));
                                
                                parentNodeA.AddChild(anticipationScene);
                                // Reveals the scene only once the stopped reel reports a direction
                                // change or a stop; the "anim" event is sent only when the scene's
                                // state machine defines that state.
                                actions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(() => {

                                        if (anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null) {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    })));
                                // The background scene is attached and revealed the same way, but
                                // only when both the scene file and its parent node exist.
                                if (anticipationBgScene != null && parentNodeB != null) {
                                    parentNodeB.AddChild(anticipationBgScene);
                                    actions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(() => {

                                        if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null) {
                                            anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    })));
                                }
                                // At exactly the minimum count, acceleration of the next reel
                                // waits for the same stop condition; above it, acceleration starts
                                // at once. With a minimum of 2, the second icon waits and a third
                                // does not.
                                actions.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation ?
                                    new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AccelerateAction(reel + 1)) :
                                    new SequenceAction( AccelerateAction(reel + 1)));
                                // The anticipation sound for this symbol, variant 0, also waits
                                // for the stopped reel to settle.
                                actions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else {
                                // Without enough icons, or when the next reel is not configured
                                // for this icon, only the scenes under this reel are cleared.
                                actions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                            }
                        }
                        else {
                            // On the last reel, decides whether any occurrence of the symbol
                            // should trigger the acceleration sound.
                            bool Contain = false;
                            if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key)) {
                                var indexes = Enumerable.Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count)
                                      .Where(x => _gameStateMachine.CurrentResponse.ViewReels[reel][x] == symbol.Key)
                                      .ToList();
                                foreach (var index in indexes) {
                                    // During free spins in the "freeRespin" group or on a
                                    // "groupSwitched" event, with RespinPositions groups in both
                                    // responses, an occurrence counts only if its position was in
                                    // the previous respin positions. When the current group also
                                    // has positions, it must also be absent from them. Outside
                                    // these conditions every occurrence counts.
                                    if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                                       (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") &&
                                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")) {
                                        if (_gameStateMachine.PreviousResponse.SpecialSymbolGroups != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions")) {
                                            // Converts reel and row into the position value that
                                            // the RespinPositions lists hold.
                                            int pos = _reelsEngine.IconAnimationHelper.GetPosition(reel, index);
                                            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions != null
                                                && (!(_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions != null && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions.Contains(pos)) ||
                                                                  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions.Contains(pos))) {
                                                continue;
                                            }
                                            else if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions == null) {
                                                if (_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions == null ||
                                                  !_gameStateMachine.PreviousResponse.SpecialSymbolGroups.Where(x => x.Type == "RespinPositions").FirstOrDefault().Positions.Contains(pos)) {
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    Contain = true;
                                }
                            }
                            // One counted occurrence is enough to queue the acceleration sound,
                            // which plays after the reel settles.
                            if (Contain) {
                                iconResultActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AccelerationSoundAction()));
                            }

                            Contain = false;
                            // Once the symbol has reached the minimum count, the scenes under the
                            // last reel's nodes are cleared.
                            if (!Contain && (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)) {
                                actions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                            }
                        }
                        // Adds a hold whose length depends on whether this symbol appeared on the
                        // reel that just stopped, which keeps the parallel action running for that
                        // time.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                           _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1)) {
                            actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }
                        result.Add(symbol.Key, new ParallelAction(actions));
                    }
                }
                // In a modular free-spin response past its "started" event, only the sound steps
                // are returned, and only when a symbol shown on this reel has actions; scenes and
                // acceleration built above are dropped.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
                    foreach (var symbol in _symbols) {
                        if (symbol.Value.Contains(reel) && result.ContainsKey(symbol.Key)) {
                            return new ParallelAction(iconResultActions);
                        }
                    }
                    return new EmptyIntervalAction(0);
                }
                else {
                    // Otherwise, anticipations from reel + 1 are removed alongside the sound steps
                    // and the actions of the first tracked symbol that appeared on this reel.
                    foreach (var symbol in _symbols) {
                        if (symbol.Value.Contains(reel) && result.ContainsKey(symbol.Key)) {
                            return new ParallelAction(RemoveAnticipations(reel + 1),
                                  new ParallelAction(iconResultActions),
                                                     result[symbol.Key]);
                        }
                    }
                    // When no symbol on this reel has actions, the first entry of result in
                    // dictionary order is used, or a zero-length action if result is empty; the
                    // sound steps are not included here.
                    return new ParallelAction(RemoveAnticipations(reel + 1),
                                              result.Any() ? result.FirstOrDefault().Value :  new EmptyIntervalAction(0));
                }
            }
            return new EmptyIntervalAction(0);
        }
        /// <summary>
        /// Plays the "default" and then the "start" cue of the reel acceleration sound in one
        /// instant step.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction() {
            return new FuncIntervalAction(() => {
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            });
        }

        /// <summary>
        /// Stops the "default" cue of variant 0 of each tracked symbol's anticipator sound, the
        /// variant that AnticipationAction starts.
        /// </summary>
        public override void StopAccelerationSound() {
            foreach (var symbol in _symbols) {
                _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
            }
        }

        /// <summary>
        /// Clears the anticipation nodes of one symbol on one reel. It also replaces
        /// _acceleratedReels with an empty list, so reels accelerated earlier can be accelerated
        /// again by later calls. Children are copied before removal so each one can still be
        /// disposed after it is detached. The foreground node must exist; the background node is
        /// optional.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel) {
            _acceleratedReels = new List<int>();
            var parentNodeA = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, reel));
            var parentNodeB = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, reel));
            var childrenA = new List<BaseNode>(parentNodeA.Children);
            parentNodeA.RemoveAllChildren(ComponentRemoveMode.Dispose);
            foreach (var item in childrenA) {
                item.Dispose();
            }
            if (parentNodeB != null) {
                var childrenB = new List<BaseNode>(parentNodeB.Children);
                parentNodeB.RemoveAllChildren(ComponentRemoveMode.Dispose);
                foreach (var item in childrenB) {
                    item.Dispose();
                }
            }
        }
        /// <summary>
        /// Symbol 13 always counts as possible. Otherwise count is how many of the icon's
        /// configured reels lie at or after the given reel. With no symbols tracked, it needs count
        /// &gt;= MinIconsForWin. Otherwise the icons still missing must fit into count. Example:
        /// MinIconsForWin 3, icon seen on one reel, reels {0..4}; from reel 3 count is 2 and 3 - 1
        /// &lt;= 2 holds; from reel 4 count is 1 and it fails. symbolId must be an anticipation
        /// icon present in _symbols.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel) {
            if (symbolId == 13) {
                return true;
            }
            int count = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            if ((_symbols.Any() || count >= _anticipationConfig.MinIconsForWin) &&
                  (!_symbols.Any() || _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= count)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Does what RemoveCurrentScene does for every reel index from 0 up to ReelCount - 1, so
        /// the foreground node must exist for each of them. It also resets _acceleratedReels once.
        /// </summary>
        protected override void RemoveScene(int symbolId) {
            _acceleratedReels = new List<int>();
            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++) {
                var parentNodeA = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, reel));
                var parentNodeB = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, reel));
                var childrenA = new List<BaseNode>(parentNodeA.Children);
                parentNodeA.RemoveAllChildren(ComponentRemoveMode.Dispose);
                foreach (var item in childrenA) {
                    item.Dispose();
                }
                if (parentNodeB != null) {
                    var childrenB = new List<BaseNode>(parentNodeB.Children);
                    parentNodeB.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    foreach (var item in childrenB) {
                        item.Dispose();
                    }
                }
            }
        }
        private AbstractAction afly() {
            return new FuncIntervalAction(() => {

                if (_animatedEntities != null && _animatedEntities.Count > 0) {
                    foreach (Entity item in _animatedEntities) {
                        _reelsEngine.StopAnimation(item,"anticipation");
                    }
                    _animatedEntities.Clear();
                }
            });
        }
    }
}
