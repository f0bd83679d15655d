/*
 * Builds the animations played as each reel stops when a configured anticipation symbol can still
 * win. On each stop, AnticipationAction records which reels show each tracked symbol in _symbols.
 * It then queues acceleration of later eligible reels and attaches anticipation scenes to
 * placeholder nodes on the next reel, showing them and starting the sound once the stopped reel
 * settles. _acceleratedReels is shared state that keeps a reel from being accelerated twice.
 * RemoveCurrentScene and RemoveScene clear it again while detaching and disposing the attached
 * scenes.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using reelengine.pcl;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;

using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Fsm;
using Pulse.Events;
using Pulse.Actions.Interval;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game106NoStbAnticipationProvider : AnticipationAnimationProvider
    {
        public Game106NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {

        }

        /// <summary>
        /// During free spins whose event is not "started", reels 0 through 4 are all eligible.
        /// Otherwise the first configured reel set decides which reels may accelerate or show
        /// anticipation.
        /// </summary>
        int[] AnticipationReels
        {
            get
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    return new int[] { 0, 1, 2, 3, 4 };
                }
                return _anticipationConfig.AnticipationReels.FirstOrDefault();
            }
        }
        public override AbstractAction AnticipationAction(int reel)
        {
            // Anticipation is built only when at least one tracked symbol can still win from this
            // reel and display is allowed. Otherwise the else branch just stops the anticipator
            // sound of every tracked symbol.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel) == true)
                && IsAvailableForDisplay() == true)
            {
                // Adds this reel to each anticipation icon's list when the icon is visible on it,
                // skipping duplicates. For example, a symbol seen on reels 0 and 2 ends with the
                // list {0, 2}.
                foreach (var symbolId in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId))
                    {
                        if (_symbols[symbolId].Contains(reel) == false)
                        {
                            _symbols[symbolId].Add(reel);
                        }
                    }
                }
                Dictionary<int, AbstractAction> anticipations = new Dictionary<int, AbstractAction>();
                List<AbstractAction> accelAction = new List<AbstractAction>();
                var _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

                // Each symbol gets its own list of steps, and those steps later run in parallel.
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var symb_anim = new List<AbstractAction>();
                    // A symbol is only considered if it has landed at least once and can still win
                    // on the next reel.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Every later eligible reel is accelerated once the symbol count reaches
                        // the minimum, and it is recorded so other symbols skip it. With a minimum
                        // of 2 and the symbol on reels 0 and 1, stopping reel 1 accelerates reels
                        // 2 to 4 if they are eligible.
                        for (int j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && !_acceleratedReels.Contains(j) && AnticipationReels.Contains(j))
                            {
                                accelAction.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }
                        // This branch is skipped for the last reel, because there is no next reel
                        // to anticipate.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && AnticipationReels.Contains(reel + 1))
                            {
                                // Scene assets are named by symbol id; for symbol 7 these are
                                // "anticipator_7.scene" and "anticipator_bg_7.scene".
                                var anticipationScene = _slotContentManager.Load<Node>(String.Format("anticipator_{0}.scene", symbol.Key));
                                var anticipationBgScene = _slotContentManager.Load<Node>(String.Format("anticipator_bg_{0}.scene", symbol.Key));


                                // The scenes start hidden and inactive, and a later step shows
                                // them. The maximum draw order places them above other content.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = Int32.MaxValue;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = Int32.MaxValue;
                                }

                                // Clears the anticipation left on this reel's placeholders, so the
                                // overlay moves on to the next reel.
                                symb_anim.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));

                                // Placeholders are looked up by symbol and next reel. The
                                // foreground one is used without a null check, so it must exist,
                                // while the background one is optional.
                                var iconStopAnticipation = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>(String.Format("anticipation_{0}_{1}", symbol.Key, reel + 1));
                                var iconStopBgAnticipation = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>(String.Format("anticipation_bg_{0}_{1}", symbol.Key, reel + 1));

                                iconStopAnticipation.AddChild(anticipationScene);
                                // Waits until the stopped reel changes direction or stops. It then
                                // sends "anim" if the scene's state machine has that state, and
                                // shows the scene.
                                symb_anim.Add(new SequenceAction
                                    (
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(() =>
                                    {
                                        if (anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)
                                    ));

                                // The background scene is attached and shown the same way, but
                                // only when both the asset and its placeholder exist.
                                if (anticipationBgScene != null && iconStopBgAnticipation != null)
                                {
                                    iconStopBgAnticipation.AddChild(anticipationBgScene);
                                    symb_anim.Add(new SequenceAction
                                        (
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }
                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)
                                        ));
                                }

                                // When the count equals the minimum exactly, the next reel's
                                // acceleration waits for this reel to settle. With more icons it
                                // starts without waiting.
                                symb_anim.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation ?
                                    new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        AccelerateAction(reel + 1)) :
                                        new SequenceAction(AccelerateAction(reel + 1)));

                                // The anticipation sound for the symbol also waits until this reel
                                // has settled.
                                symb_anim.Add(new SequenceAction
                                    (
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AnticipationSoundAction(symbol.Key, 0)
                                    ));
                            }
                            else
                            {
                                // The next reel is not eligible or too few icons have landed, so
                                // every anticipator sound is stopped and this reel's scenes are
                                // cleared.
                                symb_anim.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var symb in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(symb.Key, 0).Stop("default");
                                    }
                                }, true));

                                symb_anim.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }
                        else
                        {
                            // On the last reel, only the scenes are cleared, and only if
                            // anticipation had been reached.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                symb_anim.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }

                        // The pause sets a minimum length for the parallel action. It uses
                        // ContinueDurationAnticipating if the symbol landed on this reel,
                        // otherwise ContinueDurationNotAnticipating.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && AnticipationReels.Contains(reel + 1))
                        {
                            symb_anim.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ?
                                _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        anticipations.Add(symbol.Key, new ParallelAction(symb_anim));
                    }
                }
                // For these free spins the built actions are discarded. Scenes attached while
                // building stay hidden, because their show steps never run.
                if (_gameStateMachine.CurrentResponse is ReelEngine.NetAPI.ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    return new EmptyIntervalAction(0);
                }
                // Only one symbol's anticipation is played: preferably one that landed on this
                // reel, otherwise the first built. Both cases run alongside
                // RemoveAnticipations(reel + 1).
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && anticipations.ContainsKey(symbol.Key))
                    {
                        return new ParallelAction(RemoveAnticipations(reel + 1), anticipations[symbol.Key]);
                    }
                }

                return new ParallelAction(RemoveAnticipations(reel + 1), anticipations.Any() ? anticipations.FirstOrDefault().Value : new EmptyIntervalAction(0));
            }
            else return new FuncIntervalAction(() =>
            {
                foreach (var symb in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(symb.Key, 0).Stop("default");
                }
            }, true);
        }

        /// <summary>
        /// Plays both the "default" and "start" parts of the reel acceleration sound in one instant
        /// step.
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
        /// Stops the "default" anticipator sound at index 0 for each tracked symbol.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var symb in _symbols)
            {
                _reelSoundModel.AnticipatorSound(symb.Key, 0).Stop("default");
            }
        }

        /// <summary>
        /// For every tracked symbol, empties both placeholders on the given reel and resets
        /// _acceleratedReels, so later stops can accelerate reels again.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var symb in _symbols)
            {
                _acceleratedReels = new List<int>();
                var currentIconAnticipation = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>(String.Format("anticipation_{0}_{1}", symb.Key, reel));
                var currentIconBgAnticipation = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>(String.Format("anticipation_bg_{0}_{1}", symb.Key, reel));
                // Children are copied before RemoveAllChildren empties the collection, so each
                // detached node can still be disposed.
                var nodesForRemove = new List<Pulse.Scene.BaseNode>(currentIconAnticipation.Children);
                currentIconAnticipation.RemoveAllChildren(ComponentRemoveMode.Remove);
                foreach (var node in nodesForRemove)
                {
                    node.Dispose();
                }

                if (currentIconBgAnticipation != null)
                {
                    var bgNodesForRemove = new List<Pulse.Scene.BaseNode>(currentIconBgAnticipation.Children);
                    currentIconBgAnticipation.RemoveAllChildren(ComponentRemoveMode.Remove);
                    foreach (var node in bgNodesForRemove)
                    {
                        node.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clears one symbol's placeholders on every reel from 0 to ReelCount - 1, disposing the
        /// detached nodes and resetting _acceleratedReels.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
            {
                var currentIconAnticipation = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>(String.Format("anticipation_{0}_{1}", symbolId, reel));
                var currentIconBgAnticipation = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>(String.Format("anticipation_bg_{0}_{1}", symbolId, reel));
                var nodesForRemove = new List<Pulse.Scene.BaseNode>(currentIconAnticipation.Children);
                currentIconAnticipation.RemoveAllChildren(ComponentRemoveMode.Remove);
                foreach (var node in nodesForRemove)
                {
                    node.Dispose();
                }

                if (currentIconBgAnticipation != null)
                {
                    var bgNodesForRemove = new List<Pulse.Scene.BaseNode>(currentIconBgAnticipation.Children);
                    currentIconBgAnticipation.RemoveAllChildren(ComponentRemoveMode.Remove);
                    foreach (var node in bgNodesForRemove)
                    {
                        node.Dispose();
                    }
                }
            }
        }
    }
}
