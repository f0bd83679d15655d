/*
 * Builds the anticipation action for a given reel index, extending AnticipationAnimationProvider
 * with optional acceleration skipping and a remap of symbol ids used in scene and holder names.
 * AnticipationAction records which reels each anticipation icon appeared on. For each tracked
 * symbol it then assembles actions that wait for the reel to turn or stop, clear that reel's
 * holders, attach and play anticipator scenes on the next reel, accelerate it and start its sound.
 * RemoveCurrentScene and RemoveScene detach and dispose attached scenes and reset the
 * accelerated-reel list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class NoStbAnticipationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// When true, no reel is marked for acceleration and the next reel's acceleration step is
        /// an empty action.
        /// </summary>
        protected bool _skipAcceleration;
        /// <summary>
        /// Optional map from symbol id to the id used in scene file names and holder ids; null
        /// means ids are used unchanged.
        /// </summary>
        private Dictionary<int, int> _iconMap;

        public NoStbAnticipationProvider(
            ServiceContainer container,
            IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound,
            bool stopSpinSound = true,
            bool skipAcceleration = false,
            Dictionary<int, int> iconMap = null)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _skipAcceleration = skipAcceleration;
            _iconMap = iconMap;
        }

        /// <summary>
        /// Example: with map {5: 12}, key 5 yields 12 and loads "anticipator_12.scene"; a key not
        /// in the map, or a null map, returns the key itself.
        /// </summary>
        public int GetMappedKey(int key)
        {
            var result = key;

            if (_iconMap != null && _iconMap.ContainsKey(key))
            {
                _iconMap?.TryGetValue(key, out result);
            }

            return result;
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            var result = default(AbstractAction);

            // Anticipation is built only if at least one tracked symbol can still win at this reel
            // and display is allowed; otherwise the final else branch only stops anticipator
            // sounds.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Records this reel once in the list of each anticipation icon visible on it, so
                // symbol.Value.Count below counts the reels showing that icon so far.
                foreach (var idIcon in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(idIcon))
                    {
                        if (!_symbols[idIcon].Contains(reel))
                        {
                            _symbols[idIcon].Add(reel);
                        }
                    }
                }

                var innerActions = new Dictionary<int, AbstractAction>();
                // resetActions starts with a zero-length action, so it is never empty even when no
                // symbol adds a sound stop.
                var resetActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
                var accelerationActions = new List<AbstractAction>();
                var waitCondition = new List<AbstractAction>();

                var wheelEasing = Container.GetService<IFadeReelsProvider>();

                // Symbols that can still win with the next reel get their actions stored in
                // innerActions; the rest add a sound stop to resetActions and possibly a wait.
                for (var i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var actions = new List<AbstractAction>();
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        for (var j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            // A later reel j is marked only when acceleration is not skipped, the
                            // symbol has reached MinIconsForAnticipation reels, and j is in the
                            // symbol's AnticipationReels entry, which sits at the symbol's index
                            // in AnticipationIcons. The mark keeps j from being added twice until
                            // the list is reset. Example: minimum 2, symbol on reels 0 and 1, reel
                            // = 1, entry {2,3}: reels 2 and 3 are marked.
                            if (!_skipAcceleration &&
                                symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                !_acceleratedReels.Contains(j) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(j))
                            {
                                accelerationActions.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }

                        // The last reel has no next reel to anticipate, so it only waits and
                        // clears its holders in the else branch below.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // Waits until this reel changes direction or stops; the returned
                                // sequence puts waitCondition before the anticipation actions.
                                waitCondition.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                // Scenes are loaded by mapped key and start hidden with the
                                // highest draw order; they become visible only when the show
                                // action below runs.
                                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");

                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = Int32.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = Int32.MaxValue;
                                }

                                // Clears the holders at the current reel index for every tracked
                                // symbol. The new scene goes into the reel + 1 holder, so this
                                // step does not remove it.
                                actions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel)));
                                var combinedScene = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_" + GetMappedKey(symbol.Key) + "_" + (reel + 1));
                                var combinedBgScene = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_bg_" + GetMappedKey(symbol.Key) + "_" + (reel + 1));

                                // Attaching happens now, while the action is built; only showing
                                // the scene and sending "anim" wait for the action to run.
                                if (combinedScene != null && anticipationScene != null)
                                {
                                    combinedScene.AddChild(anticipationScene);
                                }

                                actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    // The "anim" event is sent only when the scene's state machine
                                    // has a state with that id; the scene is shown either way.
                                    if (anticipationScene?.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                    {
                                        anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }

                                    anticipationScene.Active = anticipationScene.Visible = true;
                                })));

                                // The background scene is optional: it is attached and shown only
                                // when both the loaded scene and its holder exist.
                                if (anticipationBgScene != null && combinedBgScene != null)
                                {
                                    combinedBgScene.AddChild(anticipationBgScene);
                                    actions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                    {
                                        if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    })));
                                }

                                var accelerateAction = _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);
                                actions.Add(new SequenceAction(accelerateAction));

                                actions.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // When the next reel is not an anticipation reel for this symbol,
                                // all anticipator sounds stop and the current reel's holders are
                                // cleared.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                                    }
                                }));
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                waitCondition.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                actions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel)));
                            }
                        }

                        // Adds a pause to the parallel group: ContinueDurationAnticipating when
                        // the symbol appeared on this reel, otherwise
                        // ContinueDurationNotAnticipating.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        innerActions.Add(symbol.Key, new ParallelAction(actions));
                    }
                    else
                    {
                        // A symbol that can no longer win with the next reel but still could at
                        // this reel, with enough icons, still waits for this reel and clears its
                        // holders.
                        if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                        {
                            waitCondition.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                            actions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel)));
                        }

                        resetActions.Add(new FuncIntervalAction(() =>
                            {
                                _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
                            })
                        );
                    }
                }

                // In modular free spins after the "started" event, only the wait for this reel is
                // returned, and only when a symbol shown on it has built actions; otherwise an
                // empty action. Scenes attached while building are therefore never shown, and no
                // anticipator sound starts.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && innerActions.ContainsKey(symbol.Key))
                        {
                            result = new ParallelAction(waitCondition);
                            break;
                        }
                    }

                    result = result ?? new EmptyIntervalAction(0);
                }
                else
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && innerActions.ContainsKey(symbol.Key))
                        {
                            // The first symbol that both appeared on this reel and has inner
                            // actions is used. Its wait runs first, then RemoveAnticipations for
                            // the next reel runs alongside that symbol's actions and the sound
                            // stops.
                            result = new SequenceAction(
                                new ParallelAction(waitCondition),
                                new ParallelAction(
                                    RemoveAnticipations(reel + 1),
                                    innerActions[symbol.Key],
                                    new ParallelAction(resetActions)));
                            break;
                        }
                    }

                    // When no such symbol exists, the first entry enumerated from innerActions is
                    // used, or an empty action if none was built.
                    result = result ?? new SequenceAction(
                        new ParallelAction(waitCondition),
                        new ParallelAction(
                            RemoveAnticipations(reel + 1),
                            new ParallelAction(resetActions),
                            innerActions.Any() ? innerActions.FirstOrDefault().Value : new EmptyIntervalAction(0)));
                }
            }
            else
            {
                // With no possible win or display not allowed, the result only stops every tracked
                // symbol's anticipator sound.
                result = new FuncIntervalAction(() =>
                {
                    foreach (var s in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                    }
                });
            }


            return result;
        }

        protected override AbstractAction AccelerationSoundAction()
        {
            // Plays the acceleration sound's "default" entry and then its "start" entry, both when
            // the action runs.
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            });
        }

        public override void StopAccelerationSound()
        {
            // Stops the anticipator sounds of all tracked symbols rather than the acceleration
            // sound itself.
            foreach (var s in _symbols)
            {
                _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
            }
        }

        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            // Holders at this reel are cleared for every tracked symbol, and _acceleratedReels is
            // reset so reels can be marked for acceleration again.
            foreach (var s in _symbols)
            {
                _acceleratedReels = new List<int>();
                var combinedScene = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_" + GetMappedKey(s.Key) + "_" + reel);
                var combinedBgScene = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_bg_" + GetMappedKey(s.Key) + "_" + reel);

                if (combinedScene != null)
                {
                    // Children are copied before RemoveAllChildren empties the holder, so each
                    // detached node can still be disposed afterwards.
                    var children = new List<BaseNode>(combinedScene.Children);
                    combinedScene.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (var child in children)
                    {
                        child.Dispose();
                    }
                }

                if (combinedBgScene != null)
                {
                    var children = new List<BaseNode>(combinedBgScene.Children);
                    combinedBgScene.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (var child in children)
                    {
                        child.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clears holders for one symbol across all reels.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            // Uses the same "anticipation_<mapped id>_<reel>" holder ids as AnticipationAction,
            // over every reel index from 0 to ReelCount - 1.
            _acceleratedReels = new List<int>();
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var combinedScene = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_" + GetMappedKey(symbolId) + "_" + i);
                var combinedBgScene = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_bg_" + GetMappedKey(symbolId) + "_" + i);

                if (combinedScene != null)
                {
                    var children = new List<BaseNode>(combinedScene.Children);
                    combinedScene.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (var child in children)
                    {
                        child.Dispose();
                    }
                }

                if (combinedBgScene != null)
                {
                    var children = new List<BaseNode>(combinedBgScene.Children);
                    combinedBgScene.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (var child in children)
                    {
                        child.Dispose();
                    }
                }
            }
        }
    }
}
