/*
 * Builds, for each reel as it stops, the anticipation action that shows per-symbol effect scenes,
 * speeds up later reels and plays or stops anticipation sounds. AnticipationAction reads the
 * shared _symbols map of symbol key to reels already hit, adds reels holding id 100, 101 or 102,
 * and combines per-symbol step lists into one action that first waits for the current reel to turn
 * or stop. Scenes hang on nodes named for the next reel and are later emptied by
 * RemoveCurrentScene for one reel or by RemoveScene for one symbol, which also reset
 * _acceleratedReels. In a free spin whose event is not "started", only the wait steps are
 * returned.
 */
using Pulse;
using Pulse.Content;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// A provider that gives away an anticipation animation according to an anticipation configuration.
    /// Does not has sound until anticipation.
    /// </summary>
    class Game129NoStbAnticipationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// When true, no reel is accelerated here: later reels are skipped and the next reel gets
        /// an empty action instead.
        /// </summary>
        protected bool _skipAcceleration;

        public Game129NoStbAnticipationProvider(ServiceContainer container,
                    IHierarchicContentManager anticipationContentManager,
                     bool stopPreviousAnticipationSound,
                     bool stopSpinSound = true,
                     bool skipAcceleration = false)
                    : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _skipAcceleration = skipAcceleration;
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // Both gates must hold; otherwise the method only stops every tracked symbol's
            // anticipator sound.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var item in _anticipationConfig.AnticipationIcons)  
                {
                    // The test does not depend on item: a column holding id 100, 101 or 102
                    // records this reel for every anticipation icon. Each icon must already be a
                    // key of _symbols, because the indexer is used directly.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(100) ||
                            _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(101) ||
                            _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(102))
                    {
                        // Keeps each reel listed once, so Value.Count counts distinct reels.
                        if (!_symbols[item].Contains(reel))
                        {
                            _symbols[item].Add(reel);
                        }
                    }
                }


                // Steps per symbol key; only symbols passing the next-reel check below get an
                // entry.
                var wins = new Dictionary<int, AbstractAction>();
                // Seeded with one empty action so the group is never empty; symbols failing the
                // next-reel check add their sound stop here.
                var finalActions = new List<AbstractAction>()
                {
                    new EmptyIntervalAction()
                };
                var scenesKillActions = new List<AbstractAction>();
                // Conditions on the current reel, all combined into one parallel action that runs
                // before any scene or sound step.
                var waitActions = new List<AbstractAction>();
                var fwSrv = Container.GetService<IFadeReelsProvider>();
                for (int symbolIndex = 0; symbolIndex < _symbols.Count; symbolIndex++)
                {
                    var symbol = _symbols.ElementAt(symbolIndex);
                    var actions = new List<AbstractAction>();
                    // A symbol gets a group only if it has hit at least one reel and IsWinPossible
                    // holds for the next reel index.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // accelerate following reels
                        for (int r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            // Each later reel is accelerated once until _acceleratedReels is
                            // reset, and only if it is among the reels configured for this symbol,
                            // found by the symbol's position in AnticipationIcons; with icons {7,
                            // 9}, key 9 reads AnticipationReels[1]. Every key reaching here must
                            // appear in AnticipationIcons, as IndexOf returns -1 otherwise.
                            if (!_skipAcceleration && symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && !_acceleratedReels.Contains(r) && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                scenesKillActions.Add(AccelerateAction(r));
                                _acceleratedReels.Add(r);
                            }
                        }

                        // The last reel has no next reel to anticipate, so it takes the branch
                        // that only waits and clears.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Anticipation moves to the next reel only with enough hits and when
                            // that reel is configured for the symbol.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel+1))
                            {
                                // Ready once the current reel has changed direction or stopped.
                                waitActions.Add(new SequenceAction(new ConditionAction(() =>
                                {
                                    return _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel);
                                })));

                                // Scenes are named by symbol key, so key 9 loads
                                // "anticipator_9.scene" and "anticipator_bg_9.scene".
                                var anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", symbol.Key), null);
                                var anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", symbol.Key), null);

                                // Hidden and inactive until the show step runs, and drawn above
                                // other nodes through the maximum draw order.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if (!ReferenceEquals(anticipationBgScene, null))
                                {
                                    // The background scene is hidden the same way as the main
                                    // scene.
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // RemoveCurrentScene clears this reel's nodes, which hold the
                                // scenes that the call for the previous reel attached under its
                                // reel + 1 names.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel); //removing previous scene
                                }, true));

                                // Host nodes are named for the next reel: key 9 on reel 1 uses
                                // "anticipation_9_2" and "anticipation_bg_9_2".
                                var anticipationNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                                var anticipationBgNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");

                                // The scene is attached now, while the action is built; it stays
                                // invisible until the show step.
                                if (!ReferenceEquals(anticipationNode, null) && !ReferenceEquals(anticipationScene, null))
                                {
                                    anticipationNode.AddChild(anticipationScene);
                                }
                                // The "anim" event is sent only when the scene's state machine
                                // defines an "anim" state; the scene is made visible either way.
                                actions.Add(new SequenceAction(
                                    new FuncIntervalAction(() =>
                                    {
                                        if (!ReferenceEquals(anticipationScene, null) && !ReferenceEquals(anticipationScene.StateMachine, null) &&
                                            !ReferenceEquals(anticipationScene.StateMachine.FindStateById("anim"), null))
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)
                                ));

                                // The background is used only when both the loaded scene and its
                                // host node exist.
                                if (!ReferenceEquals(anticipationBgScene, null) && !ReferenceEquals(anticipationBgNode, null))
                                {
                                    anticipationBgNode.AddChild(anticipationBgScene);
                                    actions.Add(new SequenceAction(
                                        new FuncIntervalAction(() =>
                                        {
                                            if (!ReferenceEquals(anticipationBgScene.StateMachine, null) &&
                                            !ReferenceEquals(anticipationBgScene.StateMachine.FindStateById("anim"), null))
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }
                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)
                                        ));
                                }

                                // Acceleration and the anticipator sound for the next reel run
                                // alongside the show steps inside this symbol's group.
                                var accelerateAction = _skipAcceleration ? new EmptyIntervalAction() : AccelerateAction(reel + 1);
                                actions.Add(new SequenceAction(accelerateAction));
                                actions.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // Next reel not anticipated for this symbol: every tracked
                                // symbol's anticipator sound is stopped and this reel's scenes are
                                // cleared.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                                    }
                                }, true));
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel); //removing previous scene
                                }, true));
                            }
                        }
                        else
                        {
                            // On the last reel a symbol with enough hits only waits and clears; no
                            // scene is shown.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                waitActions.Add(new SequenceAction(new ConditionAction(() =>
                                {
                                    return _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel);
                                })));

                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel); //removing previous scene
                                }, true));
                            }
                        }
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            // The symbol's group is held open for ContinueDurationAnticipating
                            // when this reel itself is one of its hits, else for
                            // ContinueDurationNotAnticipating.
                            actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        wins.Add(symbol.Key, new ParallelAction(actions));
                    }
                    else
                    {
                        // A symbol failing the next-reel check still waits and clears if it can
                        // win on this reel with enough hits; its sound stop always joins the final
                        // actions.
                        if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                        {
                            waitActions.Add(new SequenceAction(new ConditionAction(() =>
                                {
                                    return _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel);
                                })));
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                RemoveCurrentScene(symbol.Key, reel); //removing previous scene
                            }, true));
                        }
                        finalActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }, true));
                    }
                }

                // In a modular free spin response whose free spins event is not "started", no
                // scene or sound step runs.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse spinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var pair in _symbols)
                    {
                        if (pair.Value.Contains(reel) && wins.ContainsKey(pair.Key))
                        {
                            // Only the waits are returned, and only when some symbol with a group
                            // hit this reel; otherwise the action is empty.
                            return new ParallelAction(waitActions);
                        }
                    }
                    return new EmptyIntervalAction();
                }
                else
                {
                    // The first symbol that hit this reel and has a group is played: after the
                    // waits, RemoveAnticipations(reel + 1) runs alongside its steps and the final
                    // sound stops.
                    foreach (var pair in _symbols)
                    {
                        if (pair.Value.Contains(reel) && wins.ContainsKey(pair.Key))
                        {
                            return new SequenceAction(
                                        new ParallelAction(waitActions),
                                        new ParallelAction(
                                            RemoveAnticipations(reel + 1),
                                            wins[pair.Key],
                                            new ParallelAction(finalActions)
                                            )
                            );
                        }
                    }
                    // With no such symbol, the first group enumerated from wins plays, or an empty
                    // action if there is none.
                    return new SequenceAction(
                                        new ParallelAction(waitActions),
                                        new ParallelAction(
                                            RemoveAnticipations(reel + 1),
                                            new ParallelAction(finalActions),
                                            wins.Any() ? wins.FirstOrDefault().Value : new EmptyIntervalAction()
                                            )
                                    );
                }
            }

            return new FuncIntervalAction(() =>
            {
                foreach (var symbol in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                }
            }, true);
        }

        protected override AbstractAction AccelerationSoundAction()
        {
            // Plays the acceleration sound with no argument and then with "start", both inside one
            // function action.
            return new FuncIntervalAction(() =>
            {
                // start reel acceleration sound
                _reelSoundModel.ReelAccelerationSound.Play();
                _reelSoundModel.ReelAccelerationSound.Play("start");

            }, true);
        }

        /// <summary>
        /// Stops only the anticipator sounds, index 0, of each tracked symbol; the reel
        /// acceleration sound is not touched here.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var symbol in _symbols)
            {
                _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
            }
        }


        /// <summary>
        /// Empties the anticipation and background nodes on the given reel for every key in
        /// _symbols.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var symbol in _symbols)
            {
                // Reset inside the loop, so it happens only when _symbols has at least one entry;
                // afterward later reels may be accelerated again.
                _acceleratedReels = new List<int>();
                var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel}");
                var bgNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel}");

                if (!ReferenceEquals(node, null))
                {
                    // Children are copied before RemoveAllChildren, so each detached child can
                    // still be disposed from the copy.
                    var childrenCopy = new List<BaseNode>(node.Children);
                    node.RemoveAllChildren();
                    foreach (var item in childrenCopy)
                    {
                        item.Dispose();
                    }
                }

                if (!ReferenceEquals(bgNode, null))
                {
                    var childrenCopy = new List<BaseNode>(bgNode.Children);
                    bgNode.RemoveAllChildren();
                    foreach (var item in childrenCopy)
                    {
                        item.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Empties one symbol's anticipation and background nodes across all reels, indices 0 to
        /// ReelCount - 1.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
               
            // Reset unconditionally here, unlike RemoveCurrentScene.
            _acceleratedReels = new List<int>();
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbolId}_{i}");
                var bgNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbolId}_{i}");

                if (!ReferenceEquals(node, null))
                {
                    var childrenCopy = new List<BaseNode>(node.Children);
                    node.RemoveAllChildren();
                    foreach (var item in childrenCopy)
                    {
                        item.Dispose();
                    }
                }

                if (!ReferenceEquals(bgNode, null))
                {
                    var childrenCopy = new List<BaseNode>(bgNode.Children);
                    bgNode.RemoveAllChildren();
                    foreach (var item in childrenCopy)
                    {
                        item.Dispose();
                    }
                }
            }
        }
    }
}
