/*
 * Builds the per-reel anticipation action for a slot game in which symbol ids 1, 21, 41 and 61
 * count as one symbol. Each call to AnticipationAction first records the reel against the
 * anticipation icons when it shows any of those ids. Then, for each tracked symbol that can still
 * reach a win, it queues acceleration of later reels, loads and attaches anticipator scenes for
 * the next reel and starts its sound. The returned action waits until the current reel stops or
 * changes direction, then clears anticipations from the next reel on and runs one symbol's scenes
 * alongside sound stops. The inherited _symbols and _acceleratedReels collections keep state
 * between calls. IsWinPossible folds the four ids onto 1 before counting the reels left where the
 * symbol can appear.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    /// <summary>
    /// Slightly modified version of the default NoStbAnticipationProvider:
    /// slot 148 needs a modified IsWinPossible function that treats several symbol variants as one.
    /// </summary>
    internal class Game148NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        public Game148NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
        {
            // The state machine is cached once here because AnticipationAction reads the current
            // response on every call, both for the view reels and for the free-spins state.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// Returns the action to run when the given reel is handled; when no tracked symbol can
        /// still win, or display is unavailable, it only stops every anticipator sound.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            // IsWinPossible checks each tracked symbol against the reels from this index on.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                //emulate 148 symbols in bird nest
                foreach (var i in _anticipationConfig.AnticipationIcons)
                {
                    // When the reel's view holds any of the four equivalent ids, the reel is added
                    // to the list of every configured anticipation icon, not only id 1.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(1) || _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(21) ||
                        _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(41) || _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(61))
                    {
                        // The Contains check keeps a reel from being counted twice when the method
                        // runs again for the same reel.
                        if (!_symbols[i].Contains(reel))
                        {
                            _symbols[i].Add(reel);
                        }
                    }
                }

                // Holds one parallel group per symbol, keyed by symbol id, for symbols that pass
                // the check below.
                var scenesActions = new Dictionary<int, AbstractAction>();


                // The list starts with a zero-length action so the parallel group built from it is
                // never empty, even when every symbol takes the first branch.
                var removeSoundActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
                var fastRotationActions = new List<AbstractAction>();
                var condtitionActions = new List<AbstractAction>();

                var fadeReelsService = Container.GetService<IFadeReelsProvider>();

                for (int i = 0; i < _symbols.Count; i++)
                {
                    // The symbol variable is declared inside the loop, so every closure below
                    // keeps its own dictionary entry.
                    var symbol = _symbols.ElementAt(i);
                    var actions = new List<AbstractAction>();

                    // The symbol is anticipated only if it was seen at least once and can still
                    // win counting reels after this one; otherwise the else branch stops its
                    // sound.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        //acceleration
                        for (int r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            // Each later reel listed for this symbol is accelerated at most once
                            // across calls, since _acceleratedReels remembers it; with
                            // MinIconsForAnticipation 2 and the symbol seen on reels 0 and 1,
                            // handling reel 1 accelerates every listed reel from 2 up.
                            if (!_skipAcceleration && symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                !_acceleratedReels.Contains(r) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                fastRotationActions.Add(AccelerateAction(r));
                                _acceleratedReels.Add(r);
                            }
                        }

                        // if there is a next reel
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Scenes and sound are prepared only when the very next reel is one
                            // where this symbol is anticipated.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // The wait ends once the current reel changes direction or stops,
                                // and the scene actions follow it in the final sequence.
                                condtitionActions.Add(new SequenceAction(new ConditionAction(() => (_reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)))));

                                // Scene names use the key from GetMappedKey, so symbols that map
                                // to the same key share scene files.
                                var anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", GetMappedKey(symbol.Key)));
                                var anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", GetMappedKey(symbol.Key)));

                                // Both scenes stay hidden and inactive until the show action below
                                // runs, and they are given the highest possible draw order.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Any scene already shown for this symbol is removed before the
                                // new one appears.
                                actions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                                // Target nodes are named after reel + 1; if a node is missing the
                                // scene is not attached, though the action below still activates
                                // it.
                                var slotNode = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", GetMappedKey(symbol.Key), reel + 1));
                                var slotBgNode = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", GetMappedKey(symbol.Key), reel + 1));

                                if (slotNode != null && anticipationScene != null)
                                {
                                    slotNode.AddChild(anticipationScene);
                                }

                                actions.Add(new SequenceAction(new AbstractAction[]
                                {
                                    new FuncIntervalAction(() =>
                                    {
                                        // The "anim" event is sent only when the scene's state
                                        // machine defines that state; the scene is made visible
                                        // either way.
                                        if (anticipationScene != null && anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)
                                }));

                                // The background is optional: without both the background scene
                                // and its node, no background action is queued.
                                if (anticipationBgScene != null && slotBgNode != null)
                                {
                                    slotBgNode.AddChild(anticipationBgScene);
                                    actions.Add(new SequenceAction(new AbstractAction[]
                                    {
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }

                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)
                                    }));
                                }

                                // With acceleration skipped, a zero-length action takes its place
                                // in the group.
                                var acceleration = _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);

                                actions.Add(new SequenceAction(acceleration));
                                actions.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // When the next reel is not an anticipation reel for this symbol,
                                // every tracked symbol's anticipator sound is stopped and this
                                // symbol's scene is removed.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (KeyValuePair<int, List<int>> value in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(value.Key, 0).Stop("default");
                                    }
                                }, true));

                                actions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                            }
                        }
                        else
                        {
                            // On the last reel there is no next reel to prepare, so with enough
                            // sightings the symbol only waits for the reel and removes its scene.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                condtitionActions.Add(new SequenceAction(new ConditionAction(() => (_reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)))));

                                actions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                            }
                        }

                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                            _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            // The hold lasts ContinueDurationAnticipating if this reel itself
                            // holds the symbol, otherwise ContinueDurationNotAnticipating.
                            actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // Keyed by symbol id so the lookups below pick the group for the symbol
                        // found on this reel.
                        scenesActions.Add(symbol.Key, new ParallelAction(actions));
                    }
                    else
                    {
                        // A symbol that can still win counting this reel, but not counting later
                        // ones, adds a wait on this reel once it has enough sightings.
                        if (IsWinPossible(symbol.Key, reel))
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                condtitionActions.Add(new SequenceAction(new ConditionAction(() => (_reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)))));

                                actions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                            }
                        }

                        // Symbols that can no longer win after this reel have their anticipator
                        // sound stopped.
                        removeSoundActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
                        }, true));
                    }
                }

                //send response fix
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && ((ModularSpinResponse)_gameStateMachine.CurrentResponse).IsFreeSpins && ((ModularSpinResponse)_gameStateMachine.CurrentResponse).FreeSpinsInfo.Event != "started")
                {
                    // During free spins whose event is not "started", no scenes, sounds or
                    // removals run: only the waits are returned, if this reel holds a symbol with
                    // prepared actions, otherwise a zero-length action.
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && scenesActions.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(condtitionActions);
                        }
                    }

                    return new EmptyIntervalAction(0);
                }

                // The first symbol, in dictionary order, that appears on this reel and has
                // prepared actions decides which scene group runs.
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && scenesActions.ContainsKey(symbol.Key))
                    {
                        // Waits run first; then anticipations from the next reel on are removed
                        // while that symbol's scenes and the sound stops run in parallel.
                        return new SequenceAction(new ParallelAction(condtitionActions), new ParallelAction(RemoveAnticipations(reel + 1), scenesActions[symbol.Key], new ParallelAction(removeSoundActions)));
                    }
                }

                // With no prepared symbol on this reel, the first prepared group in dictionary
                // order runs, or a zero-length action if there is none.
                return new SequenceAction(new ParallelAction(condtitionActions), new ParallelAction(RemoveAnticipations(reel + 1), new ParallelAction(removeSoundActions), (scenesActions.Any() ? scenesActions.FirstOrDefault().Value : new EmptyIntervalAction(0))));
            }

            // Nothing can still win or nothing may be shown, so only the anticipator sounds of all
            // tracked symbols are stopped.
            return new FuncIntervalAction(() =>
            {
                foreach (KeyValuePair<int, List<int>> value in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(value.Key, 0).Stop("default");
                }
            }, true);
        }

        /// <summary>
        /// Returns whether the symbol can still reach MinIconsForWin using the configured reels at
        /// or after reel; ids 21, 41 and 61 are read as 1, so both the config row and the _symbols
        /// count come from id 1.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            //mapping to 1 here
            if (symbolId == 1 || symbolId == 21 || symbolId == 41 || symbolId == 61)
                symbolId = 1;
            // Counts the configured reels for this symbol whose index is at least reel.
            var matches = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // With nothing tracked, the remaining reels alone must reach the minimum; otherwise
            // the sightings still needed must fit into them. Example: MinIconsForWin 3, symbol
            // seen twice, listed reels {0, 2, 4}: at reel 4 matches is 1 and 3 - 2 = 1 ≤ 1, so
            // true; seen once it is false.
            return ((!_symbols.Any() && (matches >= _anticipationConfig.MinIconsForWin)) || (_symbols.Any() && (_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= matches)));
        }
    }
}
