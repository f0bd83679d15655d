/*
 * Builds the anticipation action for a stopping reel. Anticipation is allowed only while every
 * earlier reel shows a stop-behaviour icon. AnticipationAction gathers per-symbol actions:
 * accelerating later reels, loading anticipator scenes into slot nodes named anticipation_1_N and
 * anticipation_bg_1_N, stopping sounds, and holding for a tail. It then runs them after waiting
 * for the reel to turn or stop. RemoveCurrentScene and RemoveScene empty and dispose of what those
 * slot nodes hold, and they also reset the accelerated-reel list. When no anticipation applies,
 * reel expansion and the anticipation sound are stopped instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game134
{
    internal class Game134NoStbAnticipationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// When set, no later reel is accelerated, and the next reel's acceleration step becomes a
        /// zero-length action.
        /// </summary>
        protected bool _skipAcceleration;
        /// <summary>
        /// Optional key remap read by GetMappedKey; when it is null, every key maps to itself.
        /// </summary>
        private Dictionary<int, int> _iconMap;
        /// <summary>
        /// Taken from the container at construction; its expand action is stopped in the
        /// no-anticipation branch of AnticipationAction.
        /// </summary>
        private Game134ReelExpansionComponent _reelExpansion;

        public Game134NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null) 
			: base(container, anticipationContentManager,  stopPreviousAnticipationSound , stopSpinSound)
        {
            _reelExpansion = container.GetService<Game134ReelExpansionComponent>();
            _skipAcceleration = skipAcceleration;
            _iconMap = iconMap;
        }

        /// <summary>
        /// A key missing from the map, or any key when there is no map, comes back unchanged. For
        /// example, with the map {5→7}, 5 gives 7 and 4 gives 4.
        /// </summary>
        public int GetMappedKey(int key)
        {
            int value;
            if (_iconMap == null || !_iconMap.TryGetValue(key, out value))
            {
                value = key;
            }

            return value;
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // Proceeds only if some tracked symbol can still win on this reel and the base class
            // allows display; otherwise the final branch runs.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var iconId in _anticipationConfig.AnticipationIcons)
                {
                    // A visible anticipation icon records this reel under symbol key 2, once only.
                    // _symbols must already contain key 2 for the indexer to succeed.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(iconId))
                    {
                        if (!_symbols[2].Contains(reel))
                        {
                            _symbols[2].Add(reel);
                        }
                    }
                }

                // actionsBySymbols only ever receives key 1. actionsForStop starts with a
                // zero-length action, so it always holds at least one entry.
                var actionsBySymbols = new Dictionary<int, AbstractAction>();
                var actionsForStop = new List<AbstractAction> { new EmptyIntervalAction(0) };
                var actionAcc = new List<AbstractAction>();
                // actionWait collects conditions that finish once this reel changes direction or
                // stops; each return path below runs them before anything else.
                var actionWait = new List<AbstractAction>();
                var fade = Container.GetService<IFadeReelsProvider>();

                for (var iconIndex = 0; iconIndex < _symbols.Count; iconIndex++)
                {
                    // ElementAt walks the dictionary from its start on each pass, visiting symbols
                    // in enumeration order.
                    var symbolPair = _symbols.ElementAt(iconIndex);
                    var actionList = new List<AbstractAction>();

                    // A symbol with recorded reels that can still win through the next reel gets
                    // the full anticipation set; otherwise it only gets cleanup and a sound stop.
                    if (symbolPair.Value.Count > 0 && IsWinPossible(symbolPair.Key, reel + 1))
                    {
                        for (var nextReel = reel + 1; nextReel < _reelsEngine.ReelConfig.ReelCount; nextReel++)
                        {
                            // Each later reel listed for this symbol and not yet accelerated is
                            // accelerated once. The symbol's row in AnticipationReels is found by
                            // its position in AnticipationIcons, so the key must appear there.
                            // _acceleratedReels blocks repeats until a scene removal resets it.
                            if (!_skipAcceleration && 
                                symbolPair.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                !_acceleratedReels.Contains(nextReel) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbolPair.Key)].Contains(nextReel))
                            {
                                actionAcc.Add(AccelerateAction(nextReel));
                                _acceleratedReels.Add(nextReel);
                            }
                        }

                        // Only a reel before the last can anticipate a next reel; on the last reel
                        // the else branch below just waits and clears.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (symbolPair.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbolPair.Key)].Contains(reel + 1))
                            {
                                actionWait.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                // The anticipator and its optional background are loaded and kept
                                // hidden at maximum draw order until the show action runs.
                                var anticipationScene = _slotContentManager.Load<Node>("anticipator_1.scene", null);
                                Node anticipationBgScene = _slotContentManager.Load<Node>("anticipator_bg_1.scene", null);
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }
                                // Clears the slot numbered after this reel, while the new scenes
                                // go into the slot for reel + 1. For example, stopping reel 1
                                // clears anticipation_1_1 and fills anticipation_1_2.
                                actionList.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(1, reel);
                                }, true));

                                Node anticipationSceneClone = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_1_{reel + 1}");
                                Node anticipationBgSceneClone = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_1_{reel + 1}");

                                if (anticipationSceneClone != null && anticipationScene != null)
                                {
                                    // The scene is attached now, while the actions are being
                                    // built; showing and clearing happen later, when the actions
                                    // run.
                                    anticipationSceneClone.AddChild(anticipationScene);
                                }
                                
                                actionList.Add(new SequenceAction(
                                    new FuncIntervalAction(() => 
                                    {
                                        // The "anim" event is sent only if the scene's state
                                        // machine has that state; the scene is made active and
                                        // visible either way.
                                        if (anticipationScene != null
                                        && anticipationScene.StateMachine != null
                                        && anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(
                                            new ParamEvent<string>("anim"));
                                        }

                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)));

                                // The background is attached and shown only when both the loaded
                                // background and its slot node exist.
                                if (anticipationBgScene != null && anticipationBgSceneClone != null)
                                {
                                    anticipationBgSceneClone.AddChild(anticipationBgScene);

                                    actionList.Add(new SequenceAction(
                                        new FuncIntervalAction(() => 
                                        {
                                            if (anticipationBgScene.StateMachine != null
                                            && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(
                                                 new ParamEvent<string>("anim"));
                                            }

                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)));
                                }

                                // The next reel is accelerated here unless _skipAcceleration is
                                // set, in which case a zero-length action takes its place.
                                AbstractAction accelerate = _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);

                                actionList.Add(new SequenceAction(accelerate));
                                actionList.Add(new SequenceAction(AnticipationSoundAction(1, 0)));
                            }
                            else
                            {
                                // When the next reel isn't an anticipation reel for this symbol,
                                // the anticipation sound is stopped (once per _symbols entry) and
                                // this reel's slot is cleared instead.
                                actionList.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (KeyValuePair<int, List<int>> iconId in _symbols)
                                    {
                                         _reelSoundModel.AnticipatorSound(1, 0).Stop("default");
                                    }
                                }, true));
                                actionList.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(1, reel);
                                }, true));
                            }
                        }
                        else
                        {
                            // On the last reel there is no next reel to anticipate, so enough
                            // symbols only add the wait and clear this reel's slot.
                            if (symbolPair.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                actionWait.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                actionList.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(1, reel);
                                }, true));
                            }
                        }

                        var withTail = true;
                        // On reel 1, a response with a ReelsExpantion group drops the tail unless
                        // one group is ReelsExpantion with SymbolId 3 or any group has SymbolId 0.
                        if (reel == 1 && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReelsExpantion"))
                        {
                            withTail = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g =>
                                (g.Type == "ReelsExpantion" && g.SymbolId == 3) || g.SymbolId == 0);
                        }

                        // The tail length depends on whether this reel is itself recorded for the
                        // symbol: ContinueDurationAnticipating if it is,
                        // ContinueDurationNotAnticipating if not.
                        if (withTail && symbolPair.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                            _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbolPair.Key)].Contains(reel + 1))
                        {
                            actionList.Add(new EmptyIntervalAction(symbolPair.Value.Contains(reel)
                                        ? _anticipationConfig.ContinueDurationAnticipating
                                        : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // The symbol's actions are stored under key 1 whatever its own key is, and
                        // they run in parallel.
                        actionsBySymbols.Add(1, new ParallelAction(actionList));
                    }
                    else
                    {
                        // Here the symbol can't win through the next reel. If it can still win on
                        // this reel with enough symbols, the reel still waits and clears its slot,
                        // and the sound stop is queued in either case.
                        if (IsWinPossible(symbolPair.Key, reel) && symbolPair.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                        {
                            actionWait.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                            actionList.Add(new FuncIntervalAction(() => 
                                {
                                    RemoveCurrentScene(1, reel);
                                }, true
                                ));
                        }

                        actionsForStop.Add(new FuncIntervalAction(() => { _reelSoundModel.AnticipatorSound(1, 0).Stop("default"); }, true));
                    }
                }

                // In modular free spins past the starting event, only the wait is returned, and
                // only when this reel is recorded under a key present in actionsBySymbols (only
                // key 1 can be). Otherwise a zero-length action is returned.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (KeyValuePair<int, List<int>> pair in _symbols)
                    {
                        if (pair.Value.Contains(reel) && actionsBySymbols.ContainsKey(pair.Key))
                        {
                            return new ParallelAction(actionWait);
                        }
                    }
                    return new EmptyIntervalAction(0);
                }

                foreach (KeyValuePair<int, List<int>> pair in _symbols)
                {
                    if (pair.Value.Contains(reel) && actionsBySymbols.ContainsKey(pair.Key))
                    {
                        // Normal path: after the wait, the clearing of anticipations from reel +
                        // 1, the symbol's actions and the stop actions all run together.
                        return new SequenceAction(
                            new ParallelAction(actionWait),
                            new ParallelAction(
                                RemoveAnticipations(reel + 1),
                                 actionsBySymbols[pair.Key],
                               new ParallelAction(actionsForStop)));
                    }
                }
                // If no recorded symbol matched, the first stored action set still runs, or a
                // zero-length action when none was stored.
                return new SequenceAction(
                    new ParallelAction(actionWait),
                            new ParallelAction(
                                RemoveAnticipations(reel + 1),
                               new ParallelAction(actionsForStop),
                                actionsBySymbols.Any() ? actionsBySymbols.FirstOrDefault().Value : new EmptyIntervalAction(0)));
            }
            // No anticipation here. Expansion and the anticipation sound are stopped once per
            // _symbols entry, so nothing is stopped when _symbols is empty.
            return new FuncIntervalAction(() => 
            {
                foreach (var reelExpandAnimationAction in _symbols)
                {
                    _reelExpansion.StopExpandAction();
                    _reelSoundModel.AnticipatorSound(1, 0).Stop("default");
                }
            }, true);
        }

        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() =>
            {
                // Both the default and start entries of the acceleration sound are played.
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            }, true);
        }

        public override void StopAccelerationSound()
        {
            // Stops AnticipatorSound(1, 0) once per _symbols entry; with no entries, nothing is
            // stopped.
            foreach(KeyValuePair<int, List<int>> pair in _symbols)
            {
                _reelSoundModel.AnticipatorSound(1, 0).Stop("default");
            }
        }

        /// <summary>
        /// Clears the two slot nodes named by reel; symbolId plays no part. It also resets
        /// _acceleratedReels so later reels can be accelerated again. The body repeats once per
        /// _symbols entry, so it does nothing when _symbols is empty.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (KeyValuePair<int, List<int>> pair in _symbols)
            {
                _acceleratedReels = new List<int>();
                Node node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_1_{reel}");

                Node bgNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_1_{reel}");

                if (node != null)
                {
                    // Children are copied first so they can still be disposed after
                    // RemoveAllChildren detaches them from the node.
                    var childrenList = new List<BaseNode>(node.Children);
                    node.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (BaseNode child in childrenList)
                    {
                        child.Dispose();
                    }
                }

                if (bgNode != null)
                {
                    var childrenListBg = new List<BaseNode>(bgNode.Children);
                    bgNode.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (BaseNode child in childrenListBg)
                    {
                        child.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Resets _acceleratedReels and clears the slots for reels 0 through ReelCount - 1,
        /// whatever symbolId is passed.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                Node node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_1_{i}");

                Node bgNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_1_{i}");

                if (node != null)
                {
                    var childrenList = new List<BaseNode>(node.Children);
                    node.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (BaseNode child in childrenList)
                    {
                        child.Dispose();
                    }
                }

                if (bgNode != null)
                {
                    var childrenListBg = new List<BaseNode>(bgNode.Children);
                    bgNode.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (BaseNode child in childrenListBg)
                    {
                        child.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// A win counts as possible for reel r only if every reel before it shows at least one
        /// stop-behaviour icon; symbolId is not consulted. Example: reel 2 needs reels 0 and 1 each
        /// to hold such an icon, and reel 0 always passes.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            ISpinResponse cur_response = _gameStateMachine.CurrentResponse;
            for (int i = 0; i < reel; ++i)
            {
                if (!cur_response.ViewReels[i].Any(icon =>
                    _anticipationConfig.StopBehaviorIcons.Contains(icon)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
