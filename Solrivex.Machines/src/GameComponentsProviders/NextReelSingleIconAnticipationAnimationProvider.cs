/*
 * Builds the per-reel anticipation sequence for a slot spin. As each reel is handled, the
 * anticipator icons seen on it are recorded per symbol, and the rows holding them get a short
 * "anticipation" animation once the reel stops. For symbols that reached the configured minimum,
 * an anticipator scene is attached to the next reel's node and paired with acceleration and sound.
 * AnticipationAction returns one composite action per call, and the scenes it attaches under the
 * next reel index are cleared by RemoveCurrentScene when the following reel is handled, or by
 * RemoveScene. Animated entities are collected in a list that the wrapped Accelerate enter action
 * empties, and accelerated reels are tracked in a list that both scene removal methods reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Anticipation provider that adds an "anticipation" animation on the current reel's stopped
    /// anticipator icons to the scene, acceleration and sound cues for the next reel.
    /// </summary>
    internal class NextReelSingleIconAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Entities whose "anticipation" animation was started by the row actions; they are kept so
        /// that entering the Accelerate state can stop any that are still playing.
        /// </summary>
        private List<Entity> _animatedEntities;
        public NextReelSingleIconAnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _animatedEntities = new List<Entity>();

            // The right-hand EnterAction is read before the assignment, so the previous enter
            // action is kept and runs after the new cleanup step instead of being replaced.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() =>
                {
                    // Stops every recorded animation and then clears the list, so each entity is
                    // stopped once per entry and entries do not pile up from one acceleration to
                    // the next.
                    if (_animatedEntities != null && _animatedEntities.Count > 0)
                    {
                        foreach (var entity in _animatedEntities)
                        {
                            _reelsEngine.StopAnimation(entity, "anticipation");
                        }
                        _animatedEntities.Clear();
                    }
                })),
                _gameStateMachine.Accelerate.EnterAction
            );
        }

        /// <summary>
        /// Builds the action for the given reel index. If no recorded symbol can still win, or
        /// display is unavailable, the result only silences anticipator sounds. During free spins
        /// of a ModularSpinResponse whose event is not "started", only row animations and the
        /// acceleration sound are returned. Otherwise RemoveAnticipations(reel + 1) runs alongside
        /// one symbol route.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            AbstractAction sharedAction;
            // IsWinPossible is checked for each recorded symbol against this reel; one match is
            // enough to enter the anticipation path.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Go through reel contents and enqueue anticipator symbols for display
                foreach (int symbolID in _anticipationConfig.AnticipationIcons)
                {
                    // Records this reel against each anticipator icon visible on it. The Contains
                    // guard keeps each reel listed once per symbol, so Count is the number of
                    // distinct reels recorded for the symbol, which is what the
                    // MinIconsForAnticipation checks compare against.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolID))
                    {
                        if (!_symbols[symbolID].Contains(reel))
                        {
                            _symbols[symbolID].Add(reel);
                        }
                    }
                }
                // routes holds one parallel action per qualifying symbol, keyed by symbol ID;
                // actionsForReelAccelerating collects the row animation and acceleration sound
                // actions that go with whichever route is returned.
                Dictionary<int, AbstractAction> routes = new Dictionary<int, AbstractAction>();
                List<AbstractAction> actions = new List<AbstractAction>();
                List<AbstractAction> actionsForReelAccelerating = new List<AbstractAction>();

                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

                // Symbols are visited in the collection's enumeration order, and the same order
                // later decides which route is returned.
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);

                    List<AbstractAction> routeActions = new List<AbstractAction>();
                    // A symbol qualifies only if it has landed on at least one reel and could
                    // still win with the next reel included.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Accelerates every later reel that the config lists for this symbol once
                        // the minimum count is reached. Array.IndexOf maps the symbol ID to its
                        // row in AnticipationReels: with AnticipationIcons {5, 7}, symbol 7 uses
                        // AnticipationReels[1]. _acceleratedReels stops a reel from being added
                        // twice across symbols and calls.
                        for (var r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation
                                && !_acceleratedReels.Contains(r)
                                && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                actions.Add(AccelerateAction(r));
                                _acceleratedReels.Add(r);
                            }
                        }

                        // For a reel other than the last, this builds the row animations and, if
                        // the next reel is configured for the symbol, a scene on it; the else
                        // branch handles the last reel, where no next-reel scene is built.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // reel contains anticipated symbol check
                            var linesWithCurrentReelInThem = Enumerable.Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count)
                                .Where(x => _anticipationConfig.AnticipationIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][x]))
                                .ToList();

                            // Do phase 2/3 anticipation                       
                            List<AbstractAction> chickenPane = new List<AbstractAction>();
                            // chickenGame holds only a wait for this reel to stop, so the row
                            // animations in chickenPane begin after the icons have landed.
                            List<AbstractAction> chickenGame = new List<AbstractAction>();

                            chickenGame.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelStoped(reel))));

                            // One sequence per row index that holds an anticipator icon: start the
                            // animation, wait 700, then stop it on whatever entity is at that row
                            // at that moment.
                            foreach (var line in linesWithCurrentReelInThem)
                            {
                                chickenPane.Add(new SequenceAction(
                                    new FuncIntervalAction(() =>
                                        {
                                            var position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);

                                            var rainbowWildPositions = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "RainbowWilds");

                                            var frozenPosition = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "FrozenPosition");

                                            var entity = _reelsEngine.GetReelStopedEntities(reel, line)?.FirstOrDefault();
                                            // A row is skipped when it has no stopped entity, when
                                            // its position is in the RainbowWilds group, or when
                                            // it is in the FrozenPosition group during free spins
                                            // whose event is not "started". Because && binds
                                            // tighter than ||, the free-spin conditions apply only
                                            // to the frozen case.
                                            if (entity == null
                                                || rainbowWildPositions?.Positions.Contains(position) == true
                                                // Frozen symbols are removed when they anticipate, and the anticipated symbol takes its place
                                                // However, anticipation for the very first spin after they are frozen is displayed as usual in order to avoid confusion
                                                || frozenPosition?.Positions.Contains(position) == true && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                            {
                                                return;
                                            }

                                            // The entity is recorded before its animation starts,
                                            // so the Accelerate enter action can stop it if it is
                                            // still playing.
                                            _animatedEntities.Add(entity);
                                            _reelsEngine.StartAnimation(entity, "anticipation");
                                        }),
                                    new EmptyIntervalAction(700),
                                    new FuncIntervalAction(() =>
                                        {
                                            // The entity is looked up again rather than captured,
                                            // so the stop targets whatever sits at the row after
                                            // the delay; a missing entity just ends the step.
                                            var entity = _reelsEngine.GetReelStopedEntities(reel, line)?.FirstOrDefault();
                                            if (entity == null)
                                            {
                                                return;
                                            }

                                            _reelsEngine.StopAnimation(entity, "anticipation");
                                        })));
                            }

                            // Waits for the reel to stop, then runs all row animations at the same
                            // time.
                            actionsForReelAccelerating.Add(new SequenceAction(
                                    new SequenceAction(chickenGame),
									new ParallelAction(chickenPane)));

                            
                            // The acceleration sound plays as soon as this reel either changes
                            // direction or stops, whichever happens first.
                            actionsForReelAccelerating.Add(
                                new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AccelerationSoundAction())
                                );

                            // Scene path, taken when the symbol has reached the minimum count and
                            // the next reel is configured for it. Example with
                            // MinIconsForAnticipation 2: symbol 7 is recorded on reels 0 and 1,
                            // the call is for reel 1, and AnticipationReels for 7 contains 2, so
                            // the scenes go under "anticipation_7_2".
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation
                                && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // Scene names are built from the symbol ID. The background scene
                                // may be null and is treated as optional below, while the
                                // foreground scene is used without a check.
                                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");

                                // Both scenes start hidden and inactive, so attaching them now
                                // shows nothing until the reveal step; the int.MaxValue draw order
                                // places them above content with a lower order.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears the scenes under this reel's own index, which the
                                // previous call built for its next reel; the new scene sits under
                                // reel + 1, so this step does not remove it.
                                routeActions.Add(
                                    new FuncIntervalAction(() => {
                                        RemoveCurrentScene(symbol.Key, reel);
                                    })
                                );

                                // Node IDs follow anticipation_{symbol}_{reel} and
                                // anticipation_bg_{symbol}_{reel}; RemoveCurrentScene and
                                // RemoveScene use the same pattern to find what to clear.
                                var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                                var nodeBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");
                                // The scene is attached while the action is being built, not when
                                // it runs, so it is already in the tree when this method returns.
                                node.AddChild(anticipationScene);
                                
                                routeActions.Add(
                                    new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        new FuncIntervalAction(() =>
                                        {
                                            // The "anim" event is sent only when the scene has a
                                            // state machine with an "anim" state; either way the
                                            // scene is then made visible and active.
                                            if (anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                (anticipationScene.StateMachine).SendEvent(new ParamEvent<string>("anim"));
                                            }
                                            anticipationScene.Active = anticipationScene.Visible = true;
                                        })
                                    )
                                );
                               

                                // The background needs both a loaded scene and a target node;
                                // otherwise only the foreground is shown.
                                if (anticipationBgScene != null && nodeBg != null)
                                {                                    
                                    nodeBg.AddChild(anticipationBgScene);

                                    routeActions.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(() =>
                                    {
                                        if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            (anticipationBgScene.StateMachine).SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    }))
                                    );
                                }

                                // At exactly the minimum count, the next reel's acceleration waits
                                // for this reel to turn or stop; above the minimum it starts at
                                // once. With a minimum of 2, a count of 2 waits and a count of 3
                                // does not.
                                routeActions.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation ? 
                                                    new SequenceAction( new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AccelerateAction(reel + 1)) : 
                                                    new SequenceAction( AccelerateAction(reel + 1)));                   
                                                
                                
                                // The anticipation sound uses index 0, the same index that
                                // StopAccelerationSound and the silence steps stop.
                                routeActions.Add(
                                    new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        AnticipationSoundAction(symbol.Key, 0)));                               
                            }
                            else
                            {
                                // Taken when the minimum is not reached or the next reel is not
                                // configured for this symbol: every anticipator sound is silenced
                                // and the scenes under this reel's index are cleared.
                                routeActions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var symbolCheck in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(symbolCheck.Key, 0).Stop();
                                    }
                                }));

                                routeActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            //anticipation phase2/3
                            var hasWildLines = Enumerable.Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count)
                                .Where(x => _anticipationConfig.AnticipationIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][x]))
                                .ToList();

                            //anticipation
                            List<AbstractAction> chickenPane = new List<AbstractAction>();
                            List<AbstractAction> chickenGame = new List<AbstractAction>();

                            chickenGame.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelStoped(reel))
                            ));

                            // Same wait-for-stop and row animation flow as above. On the last reel
                            // no scene and no next-reel acceleration is built; only this reel's
                            // scenes are cleared, and only when the symbol met the minimum.
                            foreach (var line in hasWildLines)
                            {
                                chickenPane.Add(new SequenceAction(    
                                    new FuncIntervalAction(() => {
                                    var position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);

                                            var rainbowWildPositions = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "RainbowWilds");

                                            var frozenPosition = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "FrozenPosition");

                                            var entity = _reelsEngine.GetReelStopedEntities(reel, line)?.FirstOrDefault();
                                            if (entity == null
                                                || rainbowWildPositions?.Positions.Contains(position) == true
                                                // Frozen symbols are removed when they anticipate, and the anticipated symbol takes its place
                                                // However, anticipation for the very first spin after they are frozen is displayed as usual in order to avoid confusion
                                                || frozenPosition?.Positions.Contains(position) == true && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                            {
                                                return;
                                            }

                                            _animatedEntities.Add(entity);
                                            _reelsEngine.StartAnimation(entity, "anticipation");
                                        }),
                                    new EmptyIntervalAction(700),
                                    new FuncIntervalAction(() =>
                                        {
                                            var entity = _reelsEngine.GetReelStopedEntities(reel, line)?.FirstOrDefault();
                                            if (entity == null)
                                            {
                                                return;
                                            }

                                            _reelsEngine.StopAnimation(entity, "anticipation");
                                        })));
                            }

                            actionsForReelAccelerating.Add(
                                new SequenceAction(
                                    new SequenceAction(chickenGame),
									new ParallelAction(chickenPane)));

                            actionsForReelAccelerating.Add(
                                new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AccelerationSoundAction())
                                );

                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                routeActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // Sets how long the route is held. ContinueDurationAnticipating applies
                        // when the symbol landed on this reel and ContinueDurationNotAnticipating
                        // applies otherwise. With symbol 7 recorded on reels 0 and 1, a call for
                        // reel 1 takes the anticipating duration, while a call for reel 2 with no
                        // 7 on it takes the other.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation
                            && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            routeActions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? _anticipationConfig.ContinueDurationAnticipating
                                : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // The route's pieces run in parallel; the ConditionActions inside each
                        // piece supply the only ordering between them.
                        routes.Add(symbol.Key, new ParallelAction(routeActions));
                    }
                }

                // During free spins of a ModularSpinResponse other than the "started" event,
                // routes and RemoveAnticipations are left out, and only the row animations and
                // acceleration sound are returned.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var vk in _symbols)
                    {
                        // Both conditions must hold: the symbol landed on this reel and it
                        // produced a route; the first match in enumeration order decides.
                        if (vk.Value.Contains(reel) && routes.ContainsKey(vk.Key))
                        {
                            sharedAction = new ParallelAction(actionsForReelAccelerating);
                            return sharedAction;
                        }
                    }

                    // When no qualifying symbol is on this reel, a zero-length action is returned
                    // so the result is never null.
                    sharedAction = new EmptyIntervalAction(0);
                }
                else
                {
                    foreach (var vk in _symbols)
                    {
                        if (vk.Value.Contains(reel) && routes.ContainsKey(vk.Key))
                        {
                            // Runs the next-reel cleanup, the row and sound actions and the
                            // matching symbol's route together.
                            sharedAction = new ParallelAction(
                                RemoveAnticipations(reel + 1),
                                new ParallelAction(actionsForReelAccelerating),
                                routes[vk.Key]);
                            return sharedAction;
                        }
                    }

                    // No qualifying symbol landed here, so the first route, if any, still runs
                    // with RemoveAnticipations, but the row animations and acceleration sound are
                    // dropped.
                    sharedAction = new ParallelAction(RemoveAnticipations(reel + 1),
                        routes.Any()
                            ? routes.FirstOrDefault().Value
                            : new EmptyIntervalAction(0));
                }
            } 
            else
            {
                // Anticipation does not apply, so the action only silences each symbol's
                // anticipator sound at index 0.
                sharedAction = new FuncIntervalAction(() =>
                {
                    foreach (var symbolCheck in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(symbolCheck.Key, 0).Stop();
                    }
                });
            }

            return sharedAction;
        }

        /// <summary>
        /// Plays the acceleration sound twice in one step: once without a parameter and once with
        /// "start".
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() =>
            {        
                _reelSoundModel.ReelAccelerationSound.Play();        
                _reelSoundModel.ReelAccelerationSound.Play("start");
            });
        }

        /// <summary>
        /// Stops the per-symbol anticipator sounds at index 0 rather than ReelAccelerationSound.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var symbolCheck in _symbols)
            {
                _reelSoundModel.AnticipatorSound(symbolCheck.Key, 0).Stop();
            }            
        }

        /// <summary>
        /// Clears the anticipation scenes stored under the given reel index for every symbol key in
        /// _symbols.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var symbol in _symbols)
            {
                // Resets the accelerated reels so later AnticipationAction calls can accelerate
                // those reels again; if _symbols is empty, the loop body never runs and nothing is
                // reset.
                _acceleratedReels = new List<int>();

                var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel}");
                var nodeBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel}");
                // Children are copied before RemoveAllChildren so they can still be disposed after
                // being detached. The foreground node is expected to exist, while the background
                // node is optional.
                var nodesToRemove = new List<BaseNode>(node.Children);
                node.RemoveAllChildren(ComponentRemoveMode.Remove);
                foreach (var child in nodesToRemove)
                {
                    child.Dispose();
                }
                if (nodeBg != null)
                {
                    var bgNodesToRemove = new List<BaseNode>(nodeBg.Children);
                    nodeBg.RemoveAllChildren(ComponentRemoveMode.Remove);
                    foreach (var child in bgNodesToRemove)
                    {
                        child.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Clears one symbol's scenes under every reel index from 0 to ReelCount - 1 and resets the
        /// accelerated reel list, whatever reel the scenes were attached for.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();

            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbolId}_{i}");
                var nodeBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbolId}_{i}");

                // Uses the same copy, detach and dispose order as RemoveCurrentScene.
                var nodesToRemove = new List<BaseNode>(node.Children);
                node.RemoveAllChildren(ComponentRemoveMode.Remove);
                foreach (var child in nodesToRemove)
                {
                    child.Dispose();
                }
                if (nodeBg != null)
                {
                    var bgNodesToRemove = new List<BaseNode>(nodeBg.Children);
                    nodeBg.RemoveAllChildren(ComponentRemoveMode.Remove);
                    foreach (var child in bgNodesToRemove)
                    {
                        child.Dispose();
                    }
                }
            }
        }
    }
}
