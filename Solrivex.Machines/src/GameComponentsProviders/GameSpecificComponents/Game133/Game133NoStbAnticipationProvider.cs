/*
 * Builds the action that runs when a reel stops: it removes any anticipation effects and may start
 * anticipation on the next reel. During free spins that are past their start it does nothing.
 * Otherwise, if a tracked symbol can still win and display is allowed, it records the reels the
 * symbol landed on and builds a set of actions for each symbol. It then waits for the reel to be
 * caught before running the removal and follow-up actions together. `_symbols` (symbol key to the
 * reels it landed on) and `_acceleratedReels` are fields, so what one call adds is still there on
 * the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        public Game133NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound,
            bool stopSpinSound = true ,bool skipAcceleration = false, Dictionary<int, int> iconMap = null)
        : base(container, anticipationContentManager, stopPreviousAnticipationSound,stopSpinSound, skipAcceleration, iconMap)
        {
        }

        /// <summary>
        /// Returns one action for the given zero-based reel. The action is built now but only runs
        /// later; scenes are loaded and attached to their parents while it is built, and stay
        /// hidden until the action runs.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            AbstractAction abstractAction;
            // In free spins whose event is not "started", no anticipation runs and a zero-length
            // action is returned.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                abstractAction = new EmptyIntervalAction(0);
            }
            else if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Marks this reel against each anticipation icon that appears in its visible
                // column. The list is keyed by the mapped key, while the column is searched for
                // the unmapped icon. The Contains check stops a repeat call for the same reel from
                // adding the reel twice.
                foreach (var anticipationIcon in this._anticipationConfig.AnticipationIcons)
                {
                    if (this._gameStateMachine.CurrentResponse.ViewReels[reel].Contains(anticipationIcon))
                    {
                        if (!this._symbols[GetMappedKey(anticipationIcon)].Contains(reel))
                        {
                            this._symbols[GetMappedKey(anticipationIcon)].Add(reel);
                        }
                    }
                }

                // The end actions start with a zero-length action, so the parallel action built
                // from them always has at least one child.
                var symbolRemoveActionDict = new Dictionary<int, AbstractAction>();
                var anticipationEndActions = new List<AbstractAction>() {new EmptyIntervalAction(0)};
                var accelerationActions = new List<AbstractAction>();
                var reelCaughtActions = new List<AbstractAction>();
                var fadeReelProvider = Container.GetService<IFadeReelsProvider>();

                // Walks the symbols in dictionary enumeration order. That order decides which
                // entry comes first in symbolRemoveActionDict when the fallback below is used.
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var symbolPartialActions = new List<AbstractAction>();

                    // Takes this branch when the symbol has landed at least once and can still win
                    // counting the next reel as well.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // acceleration actions
                        for (int j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            // A later reel is accelerated only if acceleration is not skipped, the
                            // symbol meets the minimum count, the reel is not already accelerated,
                            // and the reel is listed for this symbol. For example, with reel 1 and
                            // five reels, j runs over 2, 3 and 4.
                            if (!_skipAcceleration && symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && !_acceleratedReels.Contains(j) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                                .Contains(j))
                            {
                                accelerationActions.Add(AccelerateAction(j));
                                // Recording the reel means later calls do not accelerate it again.
                                _acceleratedReels.Add(j);
                            }
                        }

                        // Only a reel that is not the last one has a next reel that can show
                        // anticipation.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Anticipation on the next reel needs the minimum icon count and needs
                            // reel + 1 in this symbol's anticipation reel list.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                                    .Contains(reel + 1))
                            {
                                // Blocks until the current reel has reversed direction or stopped,
                                // so nothing is removed or shown while it still spins.
                                reelCaughtActions.Add(new SequenceAction(new ConditionAction(() =>
                                    this._reelsEngine.IsReelDirectionChanged(reel) || this._reelsEngine.IsReelStoped(reel))));

                                // Scene names use the mapped key; key 10 loads
                                // "anticipator_10.scene" and "anticipator_bg_10.scene". The scenes
                                // are hidden and given the highest draw order, so they draw on top
                                // once shown.
                                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");

                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears any scene this symbol shows on the current reel before
                                // the next reel's scene appears.
                                symbolPartialActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));

                                // Parent ids are built from the next reel index; key 10 on reel 1
                                // looks up "anticipation_10_2" and "anticipation_bg_10_2".
                                var parent = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{GetMappedKey(symbol.Key)}_{reel + 1}");
                                var parentBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{GetMappedKey(symbol.Key)}_{reel + 1}");

                                // The scene is attached only when both the parent and the scene
                                // exist. It is still hidden here and is shown by the action below.
                                if (parent != null && anticipationScene != null)
                                {
                                    parent.AddChild(anticipationScene);
                                }

                                // When this runs, it sends "anim" only if the scene's state
                                // machine has a state with that id, then makes the scene active
                                // and visible.
                                symbolPartialActions.Add(new SequenceAction(new AbstractAction[]
                                {
                                    new FuncIntervalAction(() =>
                                        {
                                            if (anticipationScene != null)
                                            {
                                                if(anticipationScene.StateMachine != null)
                                                    if(anticipationScene.StateMachine.FindStateById("anim") != null)
                                                        anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                                                anticipationScene.Active = anticipationScene.Visible = true;
                                            }
                                        }),
                                }));

                                // The background scene is attached and shown only when both it and
                                // its parent exist.
                                if (anticipationBgScene != null && parentBg != null)
                                {
                                    parentBg.AddChild(anticipationBgScene);

                                    symbolPartialActions.Add(new SequenceAction(new AbstractAction[]
                                    {
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene != null)
                                            {
                                                if(anticipationBgScene.StateMachine != null)
                                                    if(anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                                        anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                                                anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                            }
                                        }),
                                    }));
                                }

                                // With acceleration skipped, a zero-length action takes the place
                                // of accelerating the next reel.
                                var bgAcceleratingAction = _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);

                                symbolPartialActions.Add(new SequenceAction(new[]
                                {
                                    bgAcceleratingAction
                                }));

                                symbolPartialActions.Add(new SequenceAction(new[]
                                {
                                    AnticipationSoundAction(symbol.Key, 0)
                                }));
                            }
                            else
                            {
                                // No anticipation on the next reel: the anticipator sounds of all
                                // tracked symbols are stopped and this reel's scene is removed.
                                symbolPartialActions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                                    }
                                }));

                                symbolPartialActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            // On the last reel there is nothing further to anticipate. If the
                            // count is reached, it only waits for the reel to be caught and then
                            // removes the scene.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                reelCaughtActions.Add(new SequenceAction(new ConditionAction(() =>
                                    this._reelsEngine.IsReelDirectionChanged(reel) || this._reelsEngine.IsReelStoped(reel))));

                                symbolPartialActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // Keeps the symbol's parallel action running for a set time.
                        // ContinueDurationAnticipating applies if the symbol landed on this reel,
                        // and ContinueDurationNotAnticipating applies otherwise.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                            _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            symbolPartialActions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ?
                                _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // Keys come from `_symbols`, so each symbol is added at most once.
                        symbolRemoveActionDict.Add(symbol.Key, new ParallelAction(symbolPartialActions));
                    }
                    else
                    {
                        // The symbol cannot reach the next reel. If it could still win up to this
                        // reel with enough icons, it waits for the catch and removes the scene.
                        // Its sound is stopped in every case here.
                        if (IsWinPossible(symbol.Key, reel))
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                reelCaughtActions.Add(new SequenceAction(new ConditionAction(() =>
                                    this._reelsEngine.IsReelDirectionChanged(reel) || this._reelsEngine.IsReelStoped(reel))));

                                symbolPartialActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        anticipationEndActions.Add(new FuncIntervalAction(() => {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }));
                    }
                }

                // Uses the actions of the first symbol that landed on this reel and has entries;
                // later matches are ignored.
                AbstractAction removeSymbolActions = null;
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && symbolRemoveActionDict.ContainsKey(symbol.Key))
                    {
                        removeSymbolActions =
                       new SequenceAction(new[]
                       {
                            new ParallelAction(reelCaughtActions),
                            new ParallelAction(new[]
                            {
                                RemoveAnticipations(reel + 1),
                                symbolRemoveActionDict[symbol.Key],
                                new ParallelAction(anticipationEndActions),
                            })
                       });
                        break;
                    }
                }

                // If no symbol landed here, it falls back to the first built symbol action, or a
                // zero-length action if none was built.
                abstractAction = removeSymbolActions ?? new SequenceAction(new AbstractAction[]
                {
                    new ParallelAction(reelCaughtActions),
                    new ParallelAction(new[]
                    {
                        RemoveAnticipations(reel + 1),
                        new ParallelAction(anticipationEndActions),
                        symbolRemoveActionDict.Any() ? symbolRemoveActionDict.FirstOrDefault().Value : new EmptyIntervalAction(0)
                    })
                });
            }
            else
            {
                // When no symbol can win or display is not allowed, it only stops the anticipator
                // sounds of all tracked symbols.
                abstractAction = new FuncIntervalAction(() =>
                {
                    foreach (var s in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                    }
                });
            }
            return abstractAction;
        }
    }
}
