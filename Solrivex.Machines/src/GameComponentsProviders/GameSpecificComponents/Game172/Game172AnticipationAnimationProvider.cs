/*
 * Builds the sequence that plays while reels are still spinning and a symbol can still complete a
 * win, then puts the machine back when reel index 3 stops. AnticipationAction records in _symbols
 * which reels showed each symbol. It then loads per-symbol anticipator scenes onto the next reel's
 * platform, accelerates later reels, plays the anticipator sound and starts a zoom that scales up
 * and raises machineNode. RemoveAnticipations clears the recorded reels of any symbol that can no
 * longer win. The stop states of the state machine are extended to depend on
 * _isAnticipationActive, which the zoom sets and only the restore animation clears.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    /// <summary>
    /// Adds the machine zoom and restore on top of the base anticipation provider and keeps the
    /// reel stop waiting on it.
    /// </summary>
    internal class Game172AnticipationAnimationProvider : NoStbAnticipationProviderWithFSSupport
    {
        /// <summary>
        /// Plays the zoom from MachineAnticipation. Its Action is replaced whenever a qualifying
        /// anticipation is built, and the anticipation sequence restarts it.
        /// </summary>
        private readonly ActionActivator _actionActivatorStart;
        /// <summary>
        /// Plays the restore animation. It is stopped before each reassignment, so only one restore
        /// runs at a time.
        /// </summary>
        private readonly ActionActivator _actionActivatorRemove;
        /// <summary>
        /// Read once at construction, so every restore returns machineNode to its original layout
        /// rather than to a value left partway through a zoom.
        /// </summary>
        private readonly Vector2D _startPosition;
        private readonly Vector2D _startScale;
        /// <summary>
        /// Set when the zoom starts and cleared only in the restore's final step. The stop-state
        /// conditions read it.
        /// </summary>
        private bool _isAnticipationActive = false;

        public Game172AnticipationAnimationProvider(ServiceContainer container,
            IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _actionActivatorStart = new ActionActivator(container.GetService<ISlotGame>().GameNode.Game);
            _actionActivatorRemove = new ActionActivator(container.GetService<ISlotGame>().GameNode.Game);
            // Each reel stop is passed to RemoveMachineAnticipation, which acts only for reel
            // index 3.
            _reelsEngine.ReelStoped += RemoveMachineAnticipation;
            _startPosition = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Position;
            _startScale = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Scale;

            // The condition is chained after the existing enter action, so entering Stopping also
            // depends on no machine zoom being active.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => !_isAnticipationActive));

            // Same chaining for ImmediatelyStop, so a forced stop also depends on the restore
            // having finished.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => !_isAnticipationActive));
        }

        /// <summary>
        /// Returns the action for one reel. Symbols that can still win are anticipated, and the
        /// fallback at the end only silences the anticipator sounds.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            IAnticipationConfig anticipationConfig = GetAnticipationConfig();
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                var winSymbols = _symbols.Where(arg => IsWinPossible(arg.Key, reel)).ToList();
                foreach (var symbol in winSymbols)
                {

                    // The reel is recorded under the mapped key only when the current response's
                    // view of that reel shows the symbol. The Contains check keeps repeated calls
                    // from adding the reel twice.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key))
                    {
                        if (!_symbols[GetMappedKey(symbol.Key)].Contains(reel))
                        {
                            _symbols[GetMappedKey(symbol.Key)].Add(reel);
                        }
                    }
                }

                var scenes = new Dictionary<int, AbstractAction>();
                // Seeded with a zero-length action, so the parallel removal action always has at
                // least one member.
                var removeSceneActions = new List<AbstractAction> {new EmptyIntervalAction(0)};
                var acceleratedReelActions = new List<AbstractAction>();
                var skipSpinActions = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                for (var i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var animSequences = new List<AbstractAction>();
                    // A symbol is handled here only if it already appeared on some reel and a win
                    // is still possible counting the next reel.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Each later reel configured for this symbol is accelerated at most once
                        // across calls, because _acceleratedReels remembers it. For example, with
                        // 5 reels and reel 1, the candidates are 2, 3 and 4.
                        for (var j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            if (!_skipAcceleration &&
                                symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key) &&
                                !_acceleratedReels.Contains(j) &&
                                anticipationConfig.AnticipationReels[
                                    System.Array.IndexOf(anticipationConfig.AnticipationIcons,
                                        symbol.Key)].Contains(j) && !SkipAnticipationOnReels.Contains(reel))
                            {
                                acceleratedReelActions.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }

                        // The branch for every reel except the last. The last reel gets only the
                        // skip gate and scene removal below.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Same threshold and reel-list test as the acceleration loop, but
                            // without the _skipAcceleration check. Scenes and sound therefore
                            // still play when acceleration is skipped.
                            if (symbol.Value.Count >=
                                anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key) &&
                                anticipationConfig
                                    .AnticipationReels[
                                        System.Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)]
                                    .Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel))
                            {
                                // This gate finishes only once the current reel has changed
                                // direction or stopped, and it runs before the scene actions.
                                skipSpinActions.Add(new SequenceAction(new ConditionAction(() =>
                                    _reelsEngine.IsReelDirectionChanged(reel) ||
                                    _reelsEngine.IsReelStoped(reel))));

                                // Scene files are named by the mapped key. Mapped key 5 loads
                                // anticipator_5.scene and, optionally, anticipator_bg_5.scene.
                                var anticipationScene =
                                    _slotContentManager.Load<Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");

                                var anticipationBgScene =
                                    _slotContentManager.Load<Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");

                                // Kept hidden and inactive until the start action runs. The
                                // maximum DrawOrder keeps the scene above other children of the
                                // platform.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Any earlier scene for this symbol on this reel is removed before
                                // the new one is shown.
                                animSequences.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));

                                // The platform id uses reel + 1. For reel 2 and mapped key 5 it
                                // looks up anticipation_5_3.
                                Node reelPlatform =
                                    _gameResourceProvider.SlotNode.FindById<Node>(
                                        $"anticipation_{GetMappedKey(symbol.Key)}_{reel + 1}");

                                Node reelBGPlatform = _gameResourceProvider.SlotNode.FindById<Node>(
                                    $"anticipation_bg_{GetMappedKey(symbol.Key)}_{reel + 1}");

                                if (reelPlatform != null && anticipationScene != null)
                                {
                                    reelPlatform.AddChild(anticipationScene);
                                }

                                // The "anim" event is sent only if the scene's state machine
                                // defines that state. The scene is then made active and visible.
                                animSequences.Add(new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    if (anticipationScene != null && anticipationScene.StateMachine != null &&
                                        anticipationScene.StateMachine.FindStateById("anim") != null)
                                    {
                                        anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }

                                    anticipationScene.Active = anticipationScene.Visible = true;
                                })));

                                // The background is attached and shown only when both the scene
                                // and its platform exist.
                                if (anticipationBgScene != null && reelBGPlatform != null)
                                {
                                    reelBGPlatform.AddChild(anticipationBgScene);
                                    animSequences.Add(new SequenceAction(new FuncIntervalAction(() =>
                                    {
                                        if (anticipationBgScene.StateMachine != null &&
                                            anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationBgScene.StateMachine.SendEvent(
                                                new ParamEvent<string>("anim"));
                                        }

                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    })));
                                }

                                // The next reel's acceleration is replaced by a zero-length action
                                // when acceleration is skipped.
                                AbstractIntervalAction acceleratedReel =
                                    _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);
                                animSequences.Add(new SequenceAction(acceleratedReel));
                                animSequences.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                                // The zoom lasts twice the continue duration. The anticipating
                                // value is used when this reel itself showed the symbol. It reads
                                // the _anticipationConfig field, while the rest of the method uses
                                // the local config.
                                _actionActivatorStart.Action =
                                    MachineAnticipation(symbol.Value.Contains(reel)
                                        ? _anticipationConfig.ContinueDurationAnticipating
                                        : _anticipationConfig.ContinueDurationNotAnticipating);
                                // Stop before Start restarts the zoom from the beginning even if
                                // an earlier one is still running.
                                animSequences.Add(new FuncIntervalAction(() =>
                                {
                                    _actionActivatorStart.Stop();
                                    _actionActivatorStart.Start();
                                }));
                            }
                            else
                            {
                                // When the next reel does not qualify, every symbol's anticipator
                                // sound is stopped and this symbol's scene is removed.
                                animSequences.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                                    }
                                }));
                                animSequences.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            // Last reel: only the skip gate and scene removal, once the symbol has
                            // reached its minimum count.
                            if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key))
                            {
                                skipSpinActions.Add(new SequenceAction(new ConditionAction(() =>
                                    _reelsEngine.IsReelDirectionChanged(reel) ||
                                    _reelsEngine.IsReelStoped(reel))));
                                animSequences.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // A fixed-length wait keeps this symbol's parallel action alive for the
                        // continue duration, so the scene runs at least that long.
                        if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key) &&
                            anticipationConfig
                                .AnticipationReels[
                                    System.Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)]
                                .Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel))
                        {
                            animSequences.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? anticipationConfig.ContinueDurationAnticipating
                                : anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // Keys come from _symbols, so each symbol adds at most one entry.
                        scenes.Add(symbol.Key, new ParallelAction(animSequences));
                    }
                    else
                    {
                        // The symbol has no recorded reels or cannot win with the next reel. It
                        // still gets the gate and removal if it can win on this reel.
                        if (IsWinPossible(symbol.Key, reel))
                        {
                            if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key))
                            {
                                skipSpinActions.Add(new SequenceAction(new ConditionAction(() =>
                                    _reelsEngine.IsReelDirectionChanged(reel) ||
                                    _reelsEngine.IsReelStoped(reel))));
                                animSequences.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // Sound stops for symbols that did not qualify run together with the scene
                        // of the symbol that did.
                        removeSceneActions.Add(new FuncIntervalAction(() =>
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default")));
                    }

                }

                // In a modular free-spin response whose free-spin event is not "started", no
                // scenes or sounds are returned. Only the skip gate is returned, and only when
                // this reel showed a symbol that has a scene.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && scenes.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(skipSpinActions);
                        }
                    }

                    return new EmptyIntervalAction(0);
                }

                // The first symbol that both appeared on this reel and has a scene decides the
                // result. The gate runs first, then removal, that scene and the sound stops run
                // together.
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && scenes.ContainsKey(symbol.Key))
                        return new SequenceAction(
                            new ParallelAction(skipSpinActions),
                            new ParallelAction(
                                RemoveAnticipations(reel + 1),
                                scenes[symbol.Key],
                                new ParallelAction(removeSceneActions)));
                }

                // Otherwise the first scene the dictionary enumerates is used, or a zero-length
                // action if there are none.
                return new SequenceAction(new ParallelAction(skipSpinActions),
                    new ParallelAction(RemoveAnticipations(reel + 1), new ParallelAction(removeSceneActions),
                        scenes.Any() ? scenes.FirstOrDefault().Value : new EmptyIntervalAction(0)));

            }

            // With no winnable symbol, or when display is not allowed, only the anticipator sounds
            // are stopped.
            return new FuncIntervalAction(() =>
            {
                foreach (var s in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                }
            });
        }

        /// <summary>
        /// Scales machineNode up by 0.15 and lifts it by the height it gains. For example, with
        /// height 400 and scale 1.0, scaleEnd is 1.15, the new height is 460 and moveY is 60, so Y
        /// goes from start to start − 60 over twice the duration.
        /// </summary>
        private AbstractAction MachineAnticipation(int duration)
        {
            double scaleEnd = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Scale.X + 0.15;
            int boundRectX = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").BoundingRect.Height;
            double boundRectYEnd = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").BoundingRect.Height * scaleEnd;
            double moveY = boundRectYEnd - boundRectX;

            var scaleMachine = new InterpolateIntervalAction<double>
            {
                Duration = duration * 2,
                StartValue = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Scale.X,
                EndValue = scaleEnd,
                InterpolateFunction =
                    (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            // Each tick writes a uniform scale on both axes.
            scaleMachine.ValueChange += (value) =>
                _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Scale =
                    new Vector2D((float)value, (float)value);

            // Starts from the Y captured at construction, not the current Y. A restarted zoom
            // therefore jumps back to the original position.
            var positionMachine = new InterpolateIntervalAction<double>()
            {
                Duration = duration * 2,
                StartValue = _startPosition.Y,
                EndValue = _startPosition.Y - moveY,
                InterpolateFunction =
                    (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            // X is held at the original position, so the machine only moves vertically.
            positionMachine.ValueChange += (value) =>
                _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Position =
                    new Vector2D(_startPosition.X, (float)value);

            // The flag is set and fade_reels gets "anim" at the same moment the scale and move
            // tweens begin.
            var actions = new ParallelAction(new FuncIntervalAction(() =>
            {
                _isAnticipationActive = true;
                _gameResourceProvider.SlotNode.FindById<Node>("fade_reels").StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }), scaleMachine, positionMachine);


            return actions;
        }

        /// <summary>
        /// Runs on every reel stop but acts only when reel index 3 stops while a zoom is active.
        /// </summary>
        private void RemoveMachineAnticipation(int reel)
        {
            if (reel == 3 && _isAnticipationActive)
            {
                // Both restore tweens start from the node's current values, so an interrupted zoom
                // eases back from wherever it stands.
                var positionMachine = new InterpolateIntervalAction<double>
                {
                    Duration = 500,
                    StartValue = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Position.Y,
                    EndValue = _startPosition.Y,
                    InterpolateFunction =
                        (value1, value2, amount) => value1 + (value2 - value1) * amount
                };

                positionMachine.ValueChange += (value) =>
                    _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Position =
                        new Vector2D(_startPosition.X, (float)value);


                var scaleMachine = new InterpolateIntervalAction<double>
                {
                    Duration = 500,
                    StartValue = _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Scale.X,
                    EndValue = _startScale.X,
                    InterpolateFunction =
                        (value1, value2, amount) => value1 + (value2 - value1) * amount
                };

                scaleMachine.ValueChange += (value) =>
                    _gameResourceProvider.SlotNode.FindById<Node>("machineNode").TransformModel.Scale =
                        new Vector2D((float)value, (float)value);

                // Stops the zoom so it cannot keep writing scale and position while the restore
                // runs.
                _actionActivatorStart.Stop();

                // The restore waits 300 only when view reel 3 shows symbol id 1. Otherwise it
                // starts at once.
                int delayBeforeRemoving = 300;
                if(!_gameStateMachine.CurrentResponse.ViewReels[3].Contains(1))
                    delayBeforeRemoving = 0;

                // The idle-out wait below uses this animation length for icon id 1.
                var duration = _reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(1, "idleOut");

                // Finds the first row holding id 1 on reels 1 and 2 and starts "idleOut" on the
                // stopped entity at each position.
                var idleOutAnimAction = new FuncIntervalAction(() =>
                {
                    var winIndex1 = _gameStateMachine.CurrentResponse.ViewReels[1].IndexOf(1);
                    var position1 = _reelsEngine.GetPosition(1, winIndex1);
                    var entity1 = _reelsEngine.GetReelStopedEntities(position1, true)
                        .FirstOrDefault();

                    _reelsEngine.StartAnimation(entity1, "idleOut");

                    var winIndex2 = _gameStateMachine.CurrentResponse.ViewReels[2].IndexOf(1);
                    var position2 = _reelsEngine.GetPosition(2, winIndex2);
                    var entity2 = _reelsEngine.GetReelStopedEntities(position2, true)
                     .FirstOrDefault();

                    _reelsEngine.StartAnimation(entity2, "idleOut");
                });

                // Clearing the flag here lets the stop-state conditions pass only after the
                // idle-out animation has played.
                var endAnim = new FuncIntervalAction(() =>
                {
                    _isAnticipationActive = false;
                    var winIndex1 = _gameStateMachine.CurrentResponse.ViewReels[1].IndexOf(1);
                    var position1 = _reelsEngine.GetPosition(1, winIndex1);
                    var entity1 = _reelsEngine.GetReelStopedEntities(position1, true)
                     .FirstOrDefault();

                    _reelsEngine.StopAnimation(entity1, "idleOut");

                    var winIndex2 = _gameStateMachine.CurrentResponse.ViewReels[2].IndexOf(1);
                    var position2 = _reelsEngine.GetPosition(2, winIndex2);
                    var entity2 = _reelsEngine.GetReelStopedEntities(position2, true)
                        .FirstOrDefault();

                    _reelsEngine.StopAnimation(entity2, "idleOut");

                });

                // Order: fade_reels goes back to "default", then the delay, then the idle-out
                // sequence runs in parallel with the position and scale tweens.
                var fullAnim = new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _gameResourceProvider.SlotNode.FindById<Node>("fade_reels").StateMachine
                            .SendEvent(new ParamEvent<string>("default"));
                    }),
                    new EmptyIntervalAction(delayBeforeRemoving),
                    new ParallelAction(new SequenceAction(idleOutAnimAction, new EmptyIntervalAction(duration), endAnim),
                        positionMachine, scaleMachine));

                // Stops any restore still running before the new one replaces it.
                _actionActivatorRemove.Stop();
                _actionActivatorRemove.Action = fullAnim;
                _actionActivatorRemove.Start();
            }
        }

        /// <summary>
        /// For each symbol that has recorded reels but cannot win from the given reel, its reel
        /// list and scene are cleared. The clearing is deferred into the returned action, so it
        /// happens when that action runs, not when it is built.
        /// </summary>
        public override AbstractAction RemoveAnticipations(int reel)
        {
            var actions = new List<AbstractAction>();
            foreach (var symbol in _symbols)
            {
                if (symbol.Value.Count > 0 && !IsWinPossible(symbol.Key, reel))
                {
                    actions.Add(new FuncIntervalAction(() =>
                        {
                            symbol.Value.Clear();

                            RemoveScene(symbol.Key);
                        }));
                }
            }

            // May be an empty parallel action when every recorded symbol can still win.
            return new ParallelAction(actions);
        }
    }
}
