/*
 * Builds the per-reel anticipation sequence for Game95. As each reel is handled, it records which
 * anticipation icons landed on it in _symbols and checks whether those icons can still reach a
 * win. It then returns a composed action that waits for the reel to stop or change direction,
 * shows anticipator scenes on the next reel's slot nodes, speeds that reel up and plays the
 * anticipator sound. Scenes that one call attaches at reel+1 are cleared by the next call's
 * RemoveCurrentScene at that same index. RemoveAnticipations drops the hits of icons that can no
 * longer win. _acceleratedReels is shared across calls and emptied by both scene-removal methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Shared;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game95
{
    internal class Game95NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        public Game95NextReelAnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
        }

        /// <summary>
        /// Returns only a sound-stopping action when no tracked icon can still win or display is
        /// unavailable. Otherwise it builds one ParallelAction per icon and returns at most one of
        /// those groups, together with cleanup for reel+1 and sound stops.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            // This check runs before the current reel's hits are recorded below, so it judges only
            // the hits counted on earlier reels.
            if (_symbols.Any(s => IsWinPossibleOnReel(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Records this reel for each anticipation icon seen anywhere in its visible
                // column; the Contains check keeps each reel index once per icon, so a repeated
                // call for the same reel does not inflate the count.
                foreach (int iconId in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(iconId))
                    {
                        if (!_symbols[iconId].Contains(reel))
                        {
                            _symbols[iconId].Add(reel);
                        }
                    }
                }

                // Per icon id, the ParallelAction holding that icon's visual and sound steps for
                // this reel.
                Dictionary<int, AbstractAction> anticipations = new Dictionary<int, AbstractAction>();
                // Starts with an instant no-op; icons that get no group add their sound stop here.
                List<AbstractAction> removeSoundActions = new List<AbstractAction>() { new EmptyIntervalAction(0) };
                List<AbstractAction> acceleratedActionList = new List<AbstractAction>();
                List<AbstractAction> waitingActionsList = new List<AbstractAction>();

                IFadeReelsProvider fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

                // symbol is declared inside the loop body, so every lambda built below captures
                // its own entry rather than the last one.
                for (int i = 0; i < _symbols.Count; i++)
                {
                    KeyValuePair<int, List<int>> symbol = _symbols.ElementAt(i);

                    List<AbstractAction> actions = new List<AbstractAction>();


                    // Only icons with at least one hit that can still win from the next reel get a
                    // group; the rest fall to the else branch, which only stops their sound.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Once the hit count reaches MinIconsForAnticipation, every later reel in
                        // this icon's anticipation set is marked in _acceleratedReels, so other
                        // icons in this pass skip it.
                        for (int j = reel + 1; j < (int) _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            if ((symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation) && 
                                !_acceleratedReels.Contains(j) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(j))
                            {
                                acceleratedActionList.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }

                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Waits until this reel changes direction or stops; the same condition
                            // gates each visual and sound step below.
                            waitingActionsList.Add(new SequenceAction
                            (
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))
                            ));
                            // Anticipation starts only with enough hits and when the next reel is
                            // one of this icon's anticipation reels. Example: with
                            // MinIconsForAnticipation 2 and reels {0,1,2,3,4}, hits on reels 0 and
                            // 1 make the call for reel 1 anticipate reel 2.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // Scene names come from the icon id; the background scene is
                                // null-checked below, the main scene is not.
                                Node anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", symbol.Key));
                                Node anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", symbol.Key));

                                // Both scenes stay hidden and inactive until the gated steps below
                                // show them.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears what the previous reel's call attached at this index. For
                                // example, the call for reel 1 attaches to anticipation_{id}_2,
                                // and the call for reel 2 removes it here.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));

                                // symbolNode is used without a null check, so a node with this id
                                // must exist for each anticipation icon and reel.
                                Node symbolNode = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbol.Key, reel + 1));
                                Node symbolBgNode = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbol.Key, reel + 1));

                                symbolNode.AddChild(anticipationScene);

                                actions.Add(
                                    new SequenceAction
                                    (
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        new FuncIntervalAction(() =>
                                        {
                                            // Plays the "anim" state only when the scene has a
                                            // state machine containing it; the scene is shown
                                            // either way.
                                            if (anticipationScene.StateMachine != null)
                                            {
                                                if (anticipationScene.StateMachine.FindStateById("anim") != null)
                                                {
                                                    anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                }
                                            }

                                            anticipationScene.Active = anticipationScene.Visible = true;
                                        }, true)
                                    )
                                );
                                // The background is attached and shown only when both its scene
                                // and its target node exist.
                                if (anticipationBgScene != null && symbolBgNode != null)
                                {
                                    symbolBgNode.AddChild(anticipationBgScene);

                                    actions.Add(
                                        new SequenceAction
                                        (
                                            new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                            new FuncIntervalAction(() =>
                                            {
                                                if (anticipationBgScene.StateMachine != null)
                                                {
                                                    if (anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                                    {
                                                        anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                    }
                                                }

                                                anticipationBgScene.Active = anticipationBgScene.Visible = true;

                                            }, true)
                                        )
                                    );
                                }
                                // With exactly MinIconsForAnticipation hits, the hit that starts
                                // anticipation, speeding up reel+1 waits for this reel's
                                // condition. With more hits it is started without waiting.
                                actions.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation ?
                                    new SequenceAction
                                    (
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        AccelerateAction(reel + 1)
                                    ) :
                                    new SequenceAction
                                    (
                                        AccelerateAction(reel + 1)
                                    )
                                );
                                // This icon's anticipator sound also starts only after the reel
                                // condition.
                                actions.Add(
                                    new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // Next reel is not an anticipation reel or the hits are too few:
                                // stop every icon's anticipator sound and clear this reel index's
                                // scenes.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (KeyValuePair<int, List<int>> anticipation in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(anticipation.Key, 0).Stop();
                                    }
                                }, true));

                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }
                        else
                        {
                            // Last reel: there is no next reel to anticipate, so the code only
                            // waits and, when hits reached the minimum, clears the scenes at this
                            // index.
                            waitingActionsList.Add(new SequenceAction
                            (
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))
                            ));
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }

                        // Adds a plain delay to this icon's group: ContinueDurationAnticipating
                        // when the icon landed on this reel, otherwise
                        // ContinueDurationNotAnticipating.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel+1))
                        {
                            actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }
                        anticipations.Add(symbol.Key, new ParallelAction(actions));
                    }
                    else
                    {
                        // An icon with no hits or no reachable win only gets its anticipator sound
                        // stopped.
                        removeSoundActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }, true));
                    }
                }

                // During a free-spins response whose event is not "started", no scenes,
                // acceleration or cleanup are returned. The result is only the reel wait, and only
                // if some icon with a group hit this reel.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (KeyValuePair<int, List<int>> symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && anticipations.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(waitingActionsList);
                        }
                    }
                    return new EmptyIntervalAction(0);
                }

                // Prefers the group of the first icon that landed on this reel; only that group
                // runs, next to RemoveAnticipations for reel+1 and the sound stops.
                foreach (KeyValuePair<int, List<int>> symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && anticipations.ContainsKey(symbol.Key))
                    {
                        return new ParallelAction(new List<AbstractAction>
                                                                          {
                                                                              RemoveAnticipations(reel + 1),
                                                                              new ParallelAction(waitingActionsList),
                                                                              anticipations[symbol.Key],
                                                                              new ParallelAction(removeSoundActions)
                                                                          });
                    }

                }


                // No anticipating icon hit this reel: fall back to the first built group in
                // dictionary enumeration order, if any, without the wait actions.
                return new ParallelAction(new List<AbstractAction>
                                                          {
                                                              RemoveAnticipations(reel + 1),
                                                              new ParallelAction(removeSoundActions),
                                                              anticipations.Any() ? anticipations.FirstOrDefault().Value : new EmptyIntervalAction(0)
                                                          });

            }

            // Nothing can win or display is unavailable: only silence all anticipator sounds.
            return new FuncIntervalAction(() =>
            {
                foreach (KeyValuePair<int, List<int>> anticipation in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(anticipation.Key, 0).Stop();
                }
            }, true);
        }

        /// <summary>
        /// Replaces the base acceleration sound with an instant no-op; audio here comes from
        /// AnticipationSoundAction.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Stops the anticipator sound of every tracked icon.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (KeyValuePair<int, List<int>> anticipation in _symbols)
            {
                _reelSoundModel.AnticipatorSound(anticipation.Key, 0).Stop();
            }
        }

        /// <summary>
        /// Empties the anticipation and background nodes at one reel index for every tracked icon,
        /// not just symbolId, and resets _acceleratedReels.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (KeyValuePair<int, List<int>> anticipation in _symbols)
            {
                _acceleratedReels = new List<int>();
                Node symbol = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", anticipation.Key, reel));
                Node symbolBg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", anticipation.Key, reel));

                // Children are copied before detaching, so the disposal loop walks a separate list
                // rather than the collection being emptied.
                List<BaseNode> sceneChildren = new List<BaseNode>(symbol.Children);

                symbol.RemoveAllChildren(ComponentRemoveMode.Remove);

                foreach (BaseNode child in sceneChildren)
                {
                    child.Dispose();
                }

                // Background nodes are optional; the main anticipation node is used without a
                // check.
                if (symbolBg!=null)
                {
                    List<BaseNode> bgSceneChildren = new List<BaseNode>(symbolBg.Children);

                    symbolBg.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (BaseNode child in bgSceneChildren)
                    {
                        child.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clears one icon's anticipation and background nodes on every reel index from 0 to
        /// ReelCount - 1 and resets _acceleratedReels.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                Node symbol = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, i));
                Node symbolBg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, i));

                List<BaseNode> sceneChildren = new List<BaseNode>(symbol.Children);

                symbol.RemoveAllChildren(ComponentRemoveMode.Remove);

                foreach (BaseNode child in sceneChildren)
                {
                    child.Dispose();
                }

                if (symbolBg != null)
                {
                    List<BaseNode> bgSceneChildren = new List<BaseNode>(symbolBg.Children);

                    symbolBg.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (BaseNode child in bgSceneChildren)
                    {
                        child.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Builds, but does not run, one action per icon that has hits yet cannot win from reel.
        /// When run, that action forgets the icon's hits and clears its scenes on all reels. With
        /// no qualifying icon the ParallelAction has no children.
        /// </summary>
        public override AbstractAction RemoveAnticipations(int reel)
        {
            List<AbstractAction> soundActions = new List<AbstractAction>();
            foreach (KeyValuePair<int, List<int>> symbol in _symbols)
            {
                if (symbol.Value.Count > 0 && !IsWinPossible(symbol.Key, reel))
                {
                    soundActions.Add(new FuncIntervalAction(() =>
                    {
                        // Clearing happens when the action runs, not when it is built, so
                        // AnticipationAction still sees the hits while composing its groups.
                        symbol.Value.Clear();
                        RemoveScene(symbol.Key);
                    }, true));
                }
            }

            AbstractAction removeAction = new ParallelAction(soundActions);
            return removeAction;
        }

        /// <summary>
        /// True when reel is one of this icon's anticipation reels and the reels from here on can
        /// still supply the missing hits. Example: MinIconsForWin 3, reels {0,2,4} and one hit; at
        /// reel 2 the count of reels at or after 2 is 2, and 3 - 1 = 2 &lt;= 2, so true. At reel 3
        /// it is false because 3 is not listed.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // symbolId must be one of AnticipationIcons; its index there selects the matching list
            // in AnticipationReels.
            int count = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            return _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Contains(reel) &&
                ((!_symbols.Any() && count >= _anticipationConfig.MinIconsForWin) ||
                (_symbols.Any() && (_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= count)));
        }

        /// <summary>
        /// Same reachability test as IsWinPossible without requiring reel itself to be an
        /// anticipation reel; &amp;&amp; binds tighter than ||, so the clauses group the same way.
        /// </summary>
        private bool IsWinPossibleOnReel(int symbolId, int reel)
        {
            int count = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            return !_symbols.Any() && count >= _anticipationConfig.MinIconsForWin ||
                (_symbols.Any() && (_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= count));
        }
    }
}
