/*
 * Builds the per-reel anticipation actions for each reel stop. When anticipation icons land, it
 * shakes them, plays acceleration and anticipator sounds, and moves an anticipator scene onto the
 * next reel's holder node. AnticipationAction is called with a reel index and returns an action
 * tree; landed-icon counts build up in _symbolsCount across those calls and are checked against
 * the anticipation config, while IsWinPossible decides whether a symbol can still reach a win.
 * Entities whose anticipation animation was started are tracked so the Accelerate state's entry
 * can stop them all. ClearSymbols resets the shared counters, and RemoveCurrentScene and
 * RemoveScene dispose scenes attached to holder nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game100
{
    /// <summary>
    /// Subclass that overrides the base anticipation action, sounds, scene cleanup and win check,
    /// reading and writing base-class state such as _symbols, _acceleratedReels and the sound
    /// model.
    /// </summary>
    internal class Game100NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Entities whose "anticipation" animation was started by a shake step; the Accelerate
        /// entry action stops each one and empties the list. An entity stays listed after its own
        /// shake sequence has stopped it, until that entry action runs.
        /// </summary>
        private List<Entity> _animatedEntities;
        /// <summary>
        /// Running total of anticipation icons on the reels passed to AnticipationAction since the
        /// last ClearSymbols, compared against MinIconsForAnticipation. For example, two icons on
        /// reel 0 and one on reel 1 give 3 after the second call.
        /// </summary>
        private int _symbolsCount;

        public Game100NextReelAnticipationAnimationProvider(Pulse.ServiceContainer container,
            IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true) :
            base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _animatedEntities = new List<Entity>();
            _symbolsCount = 0;
            // Puts a cleanup step ahead of the existing Accelerate entry action, so every tracked
            // anticipation animation is stopped before that action runs; the original entry action
            // is kept and runs second in the sequence.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(new LazyAction(() => new FuncIntervalAction(() => {
                        // Nothing to stop when no shake has started an animation since the last
                        // clear.
                        if (_animatedEntities is null || _animatedEntities.Count <= 0)
                            return;
                        
                            foreach (var animatedEntity in _animatedEntities)
                            {
                                _reelsEngine.StopAnimation(animatedEntity, "anticipation");
                            }
                            _animatedEntities.Clear();
                    })
                ), _gameStateMachine.Accelerate.EnterAction);
        }
        
        
        /// <summary>
        /// Returns the action for the given stopping reel. When a tracked symbol can still win and
        /// display is allowed, it combines shake and acceleration-sound actions with per-symbol
        /// scene and sound actions; otherwise it returns an action that only stops the anticipator
        /// sounds.
        /// </summary>
        public override AbstractAction
            AnticipationAction(int reel)

        {
            // Entry gate: at least one symbol key must pass IsWinPossible for this reel, and the
            // base IsAvailableForDisplay must allow it.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var symbolId in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId))
                    {
                        // Adds every occurrence of this icon on the reel, so two matching rows add
                        // 2; the total carries over to later reels.
                        _symbolsCount += _gameStateMachine.CurrentResponse.ViewReels[reel]
                            .Count(x => x == symbolId);
                        // The reel is recorded once under key 1 of _symbols whenever any
                        // anticipation icon lands on it; later checks such as
                        // symbol.Value.Contains(reel) read this list.
                        if (!_symbols[1].Contains(reel))
                        {
                            _symbols[1].Add(reel);
                        }
                    }
                }

                // actions holds one parallel action per symbol key; parActions collects the shake
                // and acceleration-sound actions that the chosen return branch includes.
                var actions = new Dictionary<int, AbstractAction>();
                var parActions = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                for (int j = 0; j < _symbols.Count; j++)
                {
                    var symbol = _symbols.ElementAt(j);

                    var innerActions = new List<AbstractAction>();
                    // A symbol is processed only once some anticipation icon has been counted and
                    // the symbol can still win from the next reel onward; a symbol that fails this
                    // gets no entry in actions.
                    if (_symbolsCount > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Marks each later reel that the config lists for this symbol as
                        // accelerated, once the running count reaches MinIconsForAnticipation; the
                        // Contains check keeps each reel listed once. The config list is found by
                        // the symbol's position in AnticipationIcons.
                        for (int r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation &&
                                !_acceleratedReels.Contains(r) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(
                                    _anticipationConfig.AnticipationIcons, symbol.Key)]
                                    .Contains(r))
                            {
                                _acceleratedReels.Add(r);
                            }
                        }

                        // Every reel but the last gets shake, sound and next-reel scene handling;
                        // the last reel is handled in the else branch without attaching a scene.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Row indices on this reel that show any anticipation icon; a reel of
                            // [5, 9, 5] with 5 as an anticipation icon yields rows 0 and 2.
                            var frames = Enumerable
                                .Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count).Where(x =>
                                    _anticipationConfig.AnticipationIcons.Contains(
                                        _gameStateMachine.CurrentResponse.ViewReels[reel][x])).ToList();

                            var shakeActions = new List<AbstractAction>();
                            var lastShakeActions = new List<AbstractAction>();
                            // The shakes wait until this reel has fully stopped, because they look
                            // up stopped-reel entities by row.
                            lastShakeActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelStoped(reel))));
                            foreach (var line in frames)
                            {
                                // Each row gets its own start, pause of 700, stop sequence; the
                                // entity is looked up again at stop time rather than reusing the
                                // one that was started.
                                shakeActions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                        {
                                            var position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);
                                            var rainbowWilds = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                ?.FirstOrDefault(x => x.Type == "RainbowWilds");
                                            var frozenPositions = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                ?.FirstOrDefault(x => x.Type == "FrozenPosition");
                                            var entityForStart =
                                                _reelsEngine.GetReelStopedEntities(reel, line, true)?.FirstOrDefault();
                                            // Skips rows with no stopped entity and positions
                                            // listed in a RainbowWilds group.
                                            if (entityForStart is null ||
                                                rainbowWilds != null && rainbowWilds.Positions.Contains(position))
                                                return;

                                            // Frozen positions are also skipped, but only during
                                            // free spins whose event is not "started".
                                            if (frozenPositions != null && frozenPositions.Positions.Contains(position) &&
                                                _gameStateMachine.CurrentResponse.IsFreeSpins &&
                                                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                                return;

                                            // Recorded so the Accelerate entry action can stop
                                            // this animation as well.
                                            _animatedEntities.Add(entityForStart);
                                            _reelsEngine.StartAnimation(entityForStart, "anticipation");
                                        }, true),
                                        new EmptyIntervalAction(700),
                                        new FuncIntervalAction(() =>
                                        {
                                            var entityForStop =
                                                _reelsEngine.GetReelStopedEntities(reel, line, true)?.FirstOrDefault();
                                            if (entityForStop is null)
                                                return;

                                            _reelsEngine.StopAnimation(entityForStop, "anticipation");
                                        }, true)
                                        ));
                            }

                            // The shakes start only after the stop condition is met, and all rows
                            // shake in parallel.
                            parActions.Add(new SequenceAction(new SequenceAction(lastShakeActions),
                                new ParallelAction(shakeActions)));
                            // The acceleration sound waits until the reel changes direction or
                            // stops.
                            parActions.Add(new SequenceAction(new ConditionAction(() =>
                                _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                AccelerationSoundAction()));
                            // A scene is shown only when the count has reached
                            // MinIconsForAnticipation and the config lists the next reel for this
                            // symbol.
                            if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(
                                    _anticipationConfig.AnticipationIcons, symbol.Key)]
                                    .Contains(reel + 1))
                            {
                                // Scene assets are loaded by symbol key; the background scene is
                                // checked before use, while the foreground scene is used directly.
                                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");

                                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");
                                // Hidden and drawn last until the reel condition below fires, so
                                // attaching it now shows nothing yet.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = Int32.MaxValue;
                                if (anticipationBgScene is object)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = Int32.MaxValue;
                                }

                                // Clears the holders for the current reel, which hold the scene an
                                // earlier call attached for reel + 1; for example, the call for
                                // reel 2 attaches to anticipation_{key}_3, and the call for reel 3
                                // clears it.
                                innerActions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); },
                                    true));
                                // Holder nodes are addressed by symbol key and the next reel's
                                // index; the foreground holder is used without a null check.
                                var currentScene = _gameResourceProvider.SlotNode.FindById<Node>(
                                    string.Format("anticipation_{0}_{1}", symbol.Key, reel + 1));
                                var currentBgScene = _gameResourceProvider.SlotNode.FindById<Node>(
                                    string.Format("anticipation_bg_{0}_{1}", symbol.Key, reel + 1));
                                // Attached while the action tree is built, not when it runs, so
                                // the hidden scene sits in the tree from this point.
                                currentScene.AddChild(anticipationScene);
                                // When the reel changes direction or stops, the scene is switched
                                // to its "anim" state if its state machine has one, then made
                                // active and visible.
                                innerActions.Add(new SequenceAction(new ConditionAction(() =>
                                    _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(() =>
                                    {
                                        if (anticipationScene.StateMachine != null &&
                                            anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            {
                                                // step to animation state
                                                anticipationScene.StateMachine.SendEvent(
                                                    new Pulse.Events.ParamEvent<string>("anim"));
                                            }
                                        }
 
                                        anticipationScene.Active = anticipationScene.Visible = true;

                                    }, true)));
                                // The background scene is attached and revealed the same way, but
                                // only when both the asset and its holder node exist.
                                if (anticipationBgScene is object && currentBgScene != null) // add bg scene
                                {
                                    currentBgScene.AddChild(anticipationBgScene);
                                    innerActions.Add(new SequenceAction(new ConditionAction(() =>
                                            _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null &&
                                                anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                {
                                                    // step to animation state
                                                    anticipationBgScene.StateMachine.SendEvent(
                                                        new Pulse.Events.ParamEvent<string>("anim"));
                                                }
                                            }
 
                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)));
                                }


                                // When the count equals the threshold exactly, this branch also
                                // waits for the reel condition; above the threshold it adds a
                                // zero-length action. Inside the parallel group this changes only
                                // how long the group lasts.
                                innerActions.Add(_symbolsCount == _anticipationConfig.MinIconsForAnticipation
                                    ? new SequenceAction(new ConditionAction(() =>
                                        _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)))
                                    : new SequenceAction(new EmptyIntervalAction(
                                        0)));
                                // The symbol's anticipator sound starts once the reel changes
                                // direction or stops.
                                innerActions.Add(new SequenceAction(new ConditionAction(() =>
                                        _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // No scene for the next reel: every anticipator sound is stopped
                                // and this reel's holders are cleared.
                                innerActions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var symb in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(symb.Key, 0)
                                            .Stop("default");
                                    }
                                }, true));
                                innerActions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); },
                                    true));
                            }
                        }
                        else
                        {
                            // Last reel: the same row shake and acceleration sound as above, but
                            // no scene is attached because there is no next reel.
                            var frames = Enumerable
                                .Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count).Where(x =>
                                    _anticipationConfig.AnticipationIcons.Contains(
                                        _gameStateMachine.CurrentResponse.ViewReels[reel][x])).ToList();

                            var shakeActions = new List<AbstractAction>();
                            var lastShakeActions = new List<AbstractAction>();
                            lastShakeActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelStoped(reel))));
                            foreach (var line in frames)
                            {
                                shakeActions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                        {
                                            var position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);
                                            var rainbowWilds = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                ?.FirstOrDefault(x => x.Type == "RainbowWilds");
                                            var frozenPositions = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                ?.FirstOrDefault(x => x.Type == "FrozenPosition");
                                            var entityForStart =
                                                _reelsEngine.GetReelStopedEntities(reel, line, true)?.FirstOrDefault();
                                            if (entityForStart is null ||
                                                rainbowWilds != null && rainbowWilds.Positions.Contains(position))
                                                return;

                                            if (frozenPositions != null && frozenPositions.Positions.Contains(position) &&
                                                _gameStateMachine.CurrentResponse.IsFreeSpins &&
                                                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                                return;

                                            _animatedEntities.Add(entityForStart);
                                            _reelsEngine.StartAnimation(entityForStart, "anticipation");
                                        }, true),
                                        new EmptyIntervalAction(700),
                                        new FuncIntervalAction(() =>
                                        {
                                            var entityForStop =
                                                _reelsEngine.GetReelStopedEntities(reel, line, true)?.FirstOrDefault();
                                            if (entityForStop is null)
                                                return;

                                            _reelsEngine.StopAnimation(entityForStop, "anticipation");
                                        }, true)
                                        ));
                            }

                            parActions.Add(new SequenceAction(new SequenceAction(lastShakeActions),
                                new ParallelAction(shakeActions)));
                            parActions.Add(new SequenceAction(new ConditionAction(() =>
                                _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                AccelerationSoundAction()));

                            // Once the threshold has been reached, clears the scene that the
                            // previous reel's call attached to this last reel.
                            if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                innerActions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); },
                                    true));
                            }
                        }

                        // Lengthens the symbol's parallel group with a pause whose length depends
                        // on whether this reel is in the symbol's recorded list; on the last reel,
                        // reel + 1 matches only if the config lists that index.
                        if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation &&
                            _anticipationConfig.AnticipationReels[Array.IndexOf(
                                    _anticipationConfig.AnticipationIcons, symbol.Key)]
                                .Contains(reel + 1))
                        {
                            innerActions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? _anticipationConfig.ContinueDurationAnticipating
                                : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        actions.Add(symbol.Key,
                            new ParallelAction(innerActions));
                    }
                }

                // During free spins in a ModularSpinResponse, other than the spin whose event is
                // "started", only the shakes and acceleration sound are returned; no scene,
                // anticipator sound or RemoveAnticipations action runs.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(parActions);
                        }
                    }

                    // No symbol recorded this reel with a built action, so nothing plays.
                    return new EmptyIntervalAction(0);
                }
                else
                {
                    // Otherwise the first symbol that recorded this reel and built an action is
                    // used, together with RemoveAnticipations for the next reel and the shake and
                    // sound actions.
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(RemoveAnticipations(reel + 1),
                                new ParallelAction(parActions),
                                actions[symbol.Key]);
                        }
                    }

                    // Fallback when no symbol recorded this reel: clears the next reel's
                    // anticipations and runs the first built symbol action, if any; the shake and
                    // sound actions are not included here.
                    return new ParallelAction(RemoveAnticipations(reel + 1), 
                        actions.Any() ? actions.FirstOrDefault().Value : new EmptyIntervalAction(0));
                }
            }

            
            // Gate failed: the returned action only stops each symbol's anticipator sound.
            return new FuncIntervalAction(() => {
                foreach (var symb in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(symb.Key, 0)
                            .Stop("default");
                    }

            }, true);
        }
        
        
        /// <summary>
        /// Starts the reel acceleration sound under both the "default" and "start" keys in one
        /// instant step.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            }, true);
        }
        /// <summary>
        /// Stops each symbol's anticipator sound under "default"; the reel acceleration sound is
        /// not touched here.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (KeyValuePair<int, List<int>> symb in _symbols)
            {
                _reelSoundModel.AnticipatorSound(symb.Key, 0)
                    .Stop("default");
            }
        }

        /// <summary>
        /// Resets per-spin state: the icon count returns to zero and _symbols is cleared and then
        /// refilled by the base InitSymbols. Without this call, counts from one spin would carry
        /// into the next.
        /// </summary>
        public override void ClearSymbols()
        {
            _symbolsCount = 0;
            _symbols.Clear();
            InitSymbols();
            _anticipationReelSoundEnable = false;
        }

   

        /// <summary>
        /// Empties the foreground and background holders at the given reel index for every symbol
        /// key in _symbols, disposing each removed child.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            
                foreach (var symbol in _symbols)
                {
                    // Each pass replaces _acceleratedReels with a new empty list, so after this
                    // call no reel is marked accelerated.
                    _acceleratedReels = new List<int>();
                    var currentScene = _gameResourceProvider.SlotNode.FindById<Node>(
                        string.Format("anticipation_{0}_{1}", symbol.Key, reel));
                    var currentBgScene = _gameResourceProvider.SlotNode.FindById<Node>(
                        string.Format("anticipation_bg_{0}_{1}", symbol.Key, reel));
                    // Children are copied before RemoveAllChildren so the loop below can still
                    // dispose them after they are detached; the foreground holder must exist,
                    // while the background holder is null-checked.
                    var childrens = new List<BaseNode>(currentScene.Children);

                    currentScene.RemoveAllChildren();
                    foreach (var child in childrens)
                    {
                        child.Dispose();
                    }

                    if (currentBgScene is object)
                    {
                        var childrensBg = new List<BaseNode>(currentBgScene.Children);
                        currentBgScene.RemoveAllChildren();
                        foreach (var childBg in childrensBg)
                        {
                            childBg.Dispose();
                        }
                    }
                }
        }

        /// <summary>
        /// Clears one symbol's holders on every reel from 0 to ReelCount - 1 and marks no reel as
        /// accelerated. These indices cover every holder AnticipationAction attaches to, because it
        /// uses reel + 1 only below the last reel.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++) 
            {
                var currentScene = _gameResourceProvider.SlotNode.FindById<Node>(
                    string.Format("anticipation_{0}_{1}", symbolId, reel));
                var currentBgScene = _gameResourceProvider.SlotNode.FindById<Node>(
                    string.Format("anticipation_bg_{0}_{1}", symbolId, reel));
                var childrens = new List<BaseNode>(currentScene.Children);
            
                currentScene.RemoveAllChildren();
                foreach (var child in childrens)
                {
                    child.Dispose();
                }
            
                if (currentBgScene is object)
                {
                    var childrensBg = new List<BaseNode>(currentBgScene.Children);
                    currentBgScene.RemoveAllChildren();
                    foreach (var childBg in childrensBg)
                    {
                        childBg.Dispose();
                    }
                }
            }
            
        }
            /// <summary>
            /// Tells whether symbolId can still reach MinIconsForWin when anticipation is
            /// considered from the given reel.
            /// </summary>
            protected override bool IsWinPossible(int symbolId, int reel)
        {
            var filled = true;
            var response = _gameStateMachine.CurrentResponse;
            // Every earlier reel must show at least one anticipation icon of any kind; for reel 0
            // the loop does not run and the check passes.
            for (int i = 0; i < reel; i++)
            {
                if (!_anticipationConfig.AnticipationIcons.Any(x => response.ViewReels[i].Contains(x)))
                {
                    filled = false;
                }
            }

            // Counts the reels configured for the symbol at or after this reel; configured reels
            // {0, 2, 4} with reel 2 give 2.
            int selectedReelCount = _anticipationConfig.AnticipationReels[new List<int>(_anticipationConfig.AnticipationIcons).IndexOf(symbolId)].Count(r => r >= reel);
            // With no tracked symbols, the remaining reels alone must reach MinIconsForWin;
            // otherwise the icons still missing must fit into them. With MinIconsForWin 3, one
            // recorded reel and a remaining count of 2, 3 - 1 = 2 is not greater than 2, so a win
            // is still possible.
            return filled && ((!_symbols.Any() &&
                               selectedReelCount >= _anticipationConfig.MinIconsForWin) ||
                              (_symbols.Any() && !(_anticipationConfig.MinIconsForWin -
                                                   _symbols[symbolId].Count >
                                                   selectedReelCount)));
        }       
    }
}
