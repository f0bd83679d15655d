/*
 * Drives the next-reel anticipation for one game as each reel settles, building a tree of deferred
 * actions for the engine to run. For the current reel it records which reels each anticipation
 * icon has landed on. It then checks whether the remaining reels can still collect enough icons
 * and speeds up later reels. It shows anticipator scenes on the next reel and plays icon
 * animations and sounds, most of them held back until the current reel stops or reverses. The
 * per-icon reel lists in `_symbols` and the set `_acceleratedReels` come from the base class and
 * carry over from one `AnticipationAction` call to the next, so each call builds on what earlier
 * reels recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    /// <summary>
    /// Overrides the anticipation action and the win-possibility test of the base provider. It adds
    /// the delayed icon animation in `IconOn`, which waits for the substitution provider to report
    /// changed icons.
    /// </summary>
    internal class Game101NextReelAnticipationAnimationProvider : NextReelAnticipationAnimationProvider 
    {
        /// <summary>
        /// Entities whose "anticipation" animation is stopped and then cleared whenever the
        /// Accelerate state is entered, or when the action from `StopAnimatedEntitiesAction` runs.
        /// </summary>
        private List<Entity> _animatedEntities = new List<Entity>();
        /// <summary>
        /// Kept to resolve `Game101SubsituteIconOnReelStopProvider` at the moment `IconOn` builds
        /// its action.
        /// </summary>
        private ServiceContainer _container;
        #region Overrides of NextReelAnticipationAnimationProvider

        public Game101NextReelAnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true):base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _container = container;
            // Puts the cleanup of `_animatedEntities` in front of whatever enter action Accelerate
            // already had, so animations stop before acceleration begins. `LazyAction` defers
            // creating the step until the state is entered.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() => {
                    if (_animatedEntities != null && _animatedEntities.Count > 0) {
                        foreach (var animatedEntity in _animatedEntities) {
                            _reelsEngine.StopAnimation(animatedEntity, "anticipation");
                        }
                        _animatedEntities.Clear();
                    }
                })), _gameStateMachine.Accelerate.EnterAction);
        }

        /// <summary>
        /// Returns a copy of the reel's symbol ids with every 31 replaced by 1, for example [31, 5,
        /// 1] becomes [1, 5, 1]. The caller then finds both values by looking for 1.
        /// </summary>
        private List<int> ConvertResponse(List<int> reel) {
            var converted = new List<int>();
            for (int i = 0; i < reel.Count; i++) {
                if (reel[i] == 31)
                    converted.Add(1);
                else converted.Add(reel[i]);
            }
            return converted;
        }

        /// <summary>
        /// Builds a deferred highlight of `symbol` on `reel`. Ids above 30 are shifted down by 30,
        /// so 31 becomes 1, the same mapping `ConvertResponse` uses.
        /// </summary>
        public AbstractAction IconOn(int symbol, int reel) {
            if (symbol > 30)
                symbol -= 30;
            var substituteProvider = _container.GetService<Game101SubsituteIconOnReelStopProvider>();
            // The sequence waits until the reel has reversed or stopped and the substitution
            // provider reports changed icons on it. It then restarts the icon's "anim" state,
            // waits for that animation's length, and returns the icon to "default".
            return new LazyAction(() => new SequenceAction(
                new ConditionAction(() => (_reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)) && substituteProvider.IsReelIconsChanged(reel)),
                new FuncIntervalAction(() => {
                    var icon = _iconModel.GetStaticIcon(symbol).FirstOrDefault();
                    var duration = ((AbstractIntervalAction)icon.StateMachine.FindStateById("anim").EnterAction).Duration;
                    // Sending "default" before "anim" restarts the animation even if the icon is
                    // still in its "anim" state.
                    icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                }),
                new EmptyIntervalAction(GetDuration(symbol)),
                new FuncIntervalAction(() => {
                    // The icon is looked up again here because this step runs only after the wait
                    // has finished.
                    var icon = _iconModel.GetStaticIcon(symbol).FirstOrDefault();
                    icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                })));
        }

        /// <summary>
        /// Reads the length of the icon's "anim" state from its enter action, which is cast to
        /// `AbstractIntervalAction`. The result sets how long `IconOn` keeps the icon animating.
        /// </summary>
        private int GetDuration(int symbol) {
            var icon = _iconModel.GetStaticIcon(symbol).FirstOrDefault();
            var duration = ((AbstractIntervalAction)icon.StateMachine.FindStateById("anim").EnterAction).Duration;

            return duration;
        }

        // расчет анимации и звука анимации антиципации через 1 барабан
        public override AbstractAction AnticipationAction(int reel) {
            // Goes ahead only if some tracked icon can still win from this reel and display is
            // allowed. If `_symbols` is empty the check fails, and the method falls through to the
            // action that stops the anticipator sounds.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay()) {
                // Uses the converted view so that a 31 on the reel counts as icon 1.
                var symbolsAtReel = ConvertResponse((_gameStateMachine.CurrentResponse).ViewReels[reel]);
                 foreach (var a in _anticipationConfig.AnticipationIcons) {
                    if (symbolsAtReel.Contains(a)) {
                        // A reel is recorded at most once per icon, so the list length equals the
                        // number of distinct reels the icon has landed on.
                        if(!_symbols[a].Contains(reel)) {
                            _symbols[a].Add(reel);
                        }
                    }
                }

                // Maps each icon id to the parallel action that handles its scenes. Of these, at
                // most one is returned at the end.
                var calculations = new Dictionary<int, AbstractAction>();
                var accelerationActions = new List<AbstractAction>();
                var iconsOn = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

                // Walks every tracked icon. Only icons that have landed somewhere and can still
                // win from the next reel get an entry in `calculations`.
                for (var i = 0; i < _symbols.Count; i++) {
                    var symbol = _symbols.ElementAt(i);
                    var anticipatorSceneActions = new List<AbstractAction>();
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1)) {
                        // Speeds up each later reel configured for this icon once the icon has
                        // reached `MinIconsForAnticipation`. `_acceleratedReels` stops a reel from
                        // being accelerated twice, even across icons. `AnticipationReels` and
                        // `AnticipationIcons` are parallel arrays matched by index.
                        for (var j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation
                                && !_acceleratedReels.Contains(j) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(j)) {
                                accelerationActions.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }

                        // Runs for every reel except the last. The last reel has no next reel to
                        // anticipate, so the else branch below only animates icons.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1) {
                            var s = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();
                            var iconDuration = ((AbstractIntervalAction)s.StateMachine.FindStateById("anim").EnterAction).Duration;
                            // Highlights the icon only if it is on this reel. The acceleration
                            // sound is queued either way and waits for the reel to stop or
                            // reverse.
                            if (symbolsAtReel.Contains(symbol.Key))
                                iconsOn.Add(IconOn(symbol.Key, reel));
                            iconsOn.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                          _reelsEngine.IsReelStoped(reel)),
                                               AccelerationSoundAction()
                            ));

                            // Anticipator scenes are shown only when the icon has enough hits and
                            // the next reel is one of its configured anticipation reels.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel+1)) {
                              
                              // Loads a foreground scene and a background scene, both named by
                              // icon id. The background scene may be null, which is why it is
                              // checked before use.
                              var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
                              var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");

                              // The scenes start hidden and inactive on top of the draw order.
                              // They become visible only in the deferred step that follows the
                              // reel stop.
                              anticipationScene.Visible = anticipationScene.Active = false;
                              anticipationScene.DrawOrder  = int.MaxValue;
                              if (anticipationBgScene != null) {
                                  anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                  anticipationBgScene.DrawOrder = int.MaxValue;
                              }
                            
                                // Clears the scene left by the previous reel before this one is
                                // shown.
                                anticipatorSceneActions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel)));
                                // Host nodes are found by icon id and the next reel's index. For
                                // example, icon 1 at reel 2 gives "anticipation_1_3".
                                var mainViewIcon = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                                var backViewIcon = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");

                                mainViewIcon.AddChild(anticipationScene);
                                anticipatorSceneActions
                                    .Add(new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                                  _reelsEngine.IsReelStoped(reel)), 
                                        new FuncIntervalAction(() => {
                                            // Plays "anim" only when the scene has a state machine
                                            // with that state. The scene is made visible in every
                                            // case.
                                            if (anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null) {
                                                anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }
                                            anticipationScene.Active = anticipationScene.Visible = true;
                                        })
                                    ));

                              // The background is attached and shown only when both the scene and
                              // its host node exist.
                              if (anticipationBgScene != null && backViewIcon != null) {
                                  backViewIcon.AddChild(anticipationBgScene);
                                  anticipatorSceneActions
                                      .Add(new SequenceAction(
                                          new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                                    _reelsEngine.IsReelStoped(reel)), 
                                          new FuncIntervalAction(() => {
                                              if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null) {
                                                  anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                              }

                                              anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                          })
                                      ));
                              }
                              
                                // When the hit count equals `MinIconsForAnticipation` exactly,
                                // reel + 1 is accelerated only after this reel stops or reverses.
                                // With more hits, anticipation is already under way and reel + 1
                                // is accelerated at once. For example, with a minimum of 2, two
                                // hits wait and three do not.
                                anticipatorSceneActions.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation ?
                                    new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                                  _reelsEngine.IsReelStoped(reel)),
                                        AccelerateAction(reel + 1)) :
                                    new SequenceAction(AccelerateAction(reel + 1)));

                                // The anticipation sound for the icon starts together with the
                                // visuals, after this reel settles.
                                anticipatorSceneActions.Add(
                                    new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                                  _reelsEngine.IsReelStoped(reel)),
                                      AnticipationSoundAction(symbol.Key, 0)));
                                
                            } else {
                                // When the next reel is not an anticipation reel, every
                                // anticipator sound is stopped and the current scene removed.
                                anticipatorSceneActions.Add(new FuncIntervalAction(() => {
                                    foreach (var item in _symbols) {
                                        _reelSoundModel.AnticipatorSound(item.Key, 0).Stop();
                                    }
                            }));
                                anticipatorSceneActions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel)));
                            }
                        } else {
                            // On the last reel the icon is animated directly for the length of its
                            // "anim" state, without waiting for the substitution check that
                            // `IconOn` uses.
                            var icon0 = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();
                            var duration = ((AbstractIntervalAction)icon0.StateMachine.FindStateById("anim").EnterAction).Duration;
                            if (symbolsAtReel.Contains(symbol.Key))
                                iconsOn.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    // Animation START, stop animation after duration.
                                    new FuncIntervalAction(() => {
                                        icon0.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                        icon0.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }),
                                    new EmptyIntervalAction(duration),
                                    new FuncIntervalAction(() => icon0.StateMachine.SendEvent(new ParamEvent<string>("default")))
                                    ));
                            iconsOn.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AccelerationSoundAction()
                            ));
                            // After the last reel lands, any remaining scene is removed once the
                            // icon has enough hits.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation) {
                                anticipatorSceneActions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel)));
                            }
                        }

                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel+1)) {
                            // Keeps the parallel action alive for the configured continue time:
                            // `ContinueDurationAnticipating` if the icon landed on this reel,
                            // otherwise `ContinueDurationNotAnticipating`.
                            anticipatorSceneActions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        calculations.Add(symbol.Key, new ParallelAction(anticipatorSceneActions));
                    }
                }

                // During a free-spin round that is not just starting, only the icon highlights and
                // the sounds are returned. Scenes and the accelerations in `calculations` are left
                // out.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse &&
                    _gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {

                    // Icon actions are returned only if some icon landed on this reel and has an
                    // entry in `calculations`. Otherwise an empty action is returned.
                    foreach (var symbol in _symbols) {
                        if (symbol.Value.Contains(reel) && calculations.ContainsKey(symbol.Key)) {
                            return new ParallelAction(iconsOn);
                        }
                    }

                    return new EmptyIntervalAction(0);

                } else {

                    // The first icon that landed on this reel and has an entry wins. Its scene
                    // actions run alongside the removal of the next reel's anticipations and all
                    // icon highlights.
                    foreach (var symbol in _symbols) {
                        if (symbol.Value.Contains(reel) &&
                            calculations.ContainsKey(symbol.Key))
                            return new ParallelAction(RemoveAnticipations(reel + 1), new ParallelAction(iconsOn), calculations[symbol.Key]);
                    }
                    // When no icon landed on this reel, only the first entry of `calculations`, if
                    // any, runs with the removal, and the icon highlights are dropped.
                    return new ParallelAction( RemoveAnticipations(reel + 1),
                        calculations.Any() ? calculations.FirstOrDefault().Value : new EmptyIntervalAction(0));
                }

            }
            // The fallback action stops every anticipator sound.
            return new FuncIntervalAction(() => {
                foreach (var item in _symbols) {
                    _reelSoundModel.AnticipatorSound(item.Key, 0).Stop();
                }
            });
        }

        /// <summary>
        /// Decides whether `symbolId` can still reach `MinIconsForWin` from `reel` onward. The
        /// icon's reels already recorded are added to its configured reels at index `reel` or
        /// later.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel) {
            bool res = true;
            var response = _gameStateMachine.CurrentResponse; 
            // Only the first four reels at most are checked. Each reel checked, from 0 up to
            // `reel` − 1, must show at least one anticipation icon in the raw view, or the result
            // is false.
            int min = Math.Min(reel, 4);
            for (int i = 0; i < min; i++) {
                if (!response.ViewReels[i].Any(x => _anticipationConfig.AnticipationIcons.Contains(x))) {
                    res = false;
                }
            }

            // Counts the reels still able to give a hit. For example, with configured reels {0, 2,
            // 4} and `reel` 2, the count is 2.
            var count =
                _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)]
                    .Count(r => r >= reel);
           
            // With nothing tracked yet, the count alone must reach `MinIconsForWin`. Otherwise the
            // hits still missing must fit into the count. For example, with `MinIconsForWin` 3,
            // one recorded hit and a count of 2, 3 − 1 = 2 ≤ 2, so a win is still possible.
            return res && ((!_symbols.Any() && count >= _anticipationConfig.MinIconsForWin) || 
                           (_symbols.Any() && (_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= count)));
        }

        /// <summary>
        /// Builds the same stop-and-clear step that the constructor puts in front of the Accelerate
        /// state, as a standalone action.
        /// </summary>
        private AbstractAction StopAnimatedEntitiesAction() => new FuncIntervalAction(() => {
            if (_animatedEntities != null && _animatedEntities.Count > 0) {
                foreach (var animatedEntity in _animatedEntities) {
                    _reelsEngine.StopAnimation(animatedEntity, "anticipation");
                }
                _animatedEntities.Clear();
            }
        });
        #endregion


    }
}
