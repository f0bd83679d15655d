/*
 * Builds the anticipation action for a given reel, using the inherited _symbols map from symbol id
 * to the reels it has landed on. AnticipationAction records where anticipation icons landed. For
 * symbols that reached the minimum and can still win with the next reel, it attaches anticipator
 * scenes under that reel's anchor nodes and queues acceleration and anticipation sound. The
 * returned sequence first waits for the current reel to stop or change direction before running
 * these effects. Each call clears the scenes the previous call attached through
 * RemoveCurrentScene, while RemoveScene clears one symbol across reels; both reset the
 * accelerated-reel list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.NetAPI;
using Pulse.Components;
using Pulse.Events;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game131NoStbAnticipationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// When true, no reels are queued for acceleration and the next reel's acceleration becomes
        /// a zero-length empty action; scenes and sounds still play.
        /// </summary>
        protected bool _skipAcceleration;

        public Game131NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _skipAcceleration = skipAcceleration;
        }

        /// <summary>
        /// Expects every anticipation icon to be a key of _symbols, and every key of _symbols to be
        /// listed in AnticipationIcons, since a symbol's index there selects its list in
        /// AnticipationReels; an index of -1 would be out of range.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            // If no tracked symbol can still win with this reel, or display isn't available, only
            // the fallback at the end runs, which stops anticipator sounds.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Records this reel once against every anticipation icon showing on it in the
                // current response; an icon seen on reels 0 and 2 holds [0, 2] after reel 2 is
                // processed.
                foreach (var icon in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(icon) && !_symbols[icon].Contains(reel))
                    {
                        _symbols[icon].Add(reel);
                    }
                }

                Dictionary<int, AbstractAction> actions = new Dictionary<int, AbstractAction>();
                List<AbstractAction> removeScenesActions = new List<AbstractAction>();
                // The zero-length entry keeps this list non-empty even when no symbol adds a
                // sound-stop action.
                removeScenesActions.Add(new EmptyIntervalAction(0));
                List<AbstractAction> accelerateActions = new List<AbstractAction>();
                // Each entry waits until the current reel has changed direction or stopped; the
                // returned sequence runs these waits before any effect.
                List<AbstractAction> playLoopAction = new List<AbstractAction>();
                IFadeReelsProvider fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                // Each symbol collects its own parallel set in asyncActions, but only symbols that
                // have landed and can still win with the next reel get an entry in actions.
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    List<AbstractAction> asyncActions = new List<AbstractAction>();

                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // accelerate reels after last reel with symbol
                        for (int j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            // Later reels are queued at most once each: a reel already in
                            // _acceleratedReels is skipped, and the symbol must have
                            // MinIconsForAnticipation landings and list that reel. With a minimum
                            // of 2, a symbol on reels [0, 1] and anticipation reels {2, 3, 4},
                            // processing reel 1 queues reels 2, 3 and 4.
                            if (!_skipAcceleration && symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                !_acceleratedReels.Contains(j) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(j))
                            {
                                accelerateActions.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }

                        // not last reel
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Anticipation is shown on the next reel only when the symbol reached
                            // the minimum and that reel is one of its anticipation reels;
                            // otherwise every anticipator sound is stopped and this reel's scenes
                            // are cleared.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                playLoopAction.Add(new SequenceAction(
                                    new ConditionAction(() =>
                                        _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                Node anticipationScene;
                                Node anticipationBgScene;

                                // Reel 1 always loads "anticipator_2.scene", whatever the symbol;
                                // other reels load the symbol's own scene.
                                if (reel != 1)
                                {
                                    anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", symbol.Key));
                                }
                                else
                                {
                                    anticipationScene = _slotContentManager.Load<Node>("anticipator_2.scene");
                                }
                                anticipationBgScene = _slotContentManager.Load<Node>(String.Format("anticipator_bg_{0}.scene", symbol.Key));

                                // Both scenes start hidden and inactive at the top draw order.
                                // They are attached below while the action is being built, so they
                                // only appear when the show action runs.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears scenes on this reel's anchors, which were filled by the
                                // call for the previous reel because anchors are named with reel +
                                // 1. For example, the call for reel 2 attaches under
                                // "anticipation_{symbol}_3", and the call for reel 3 removes it.
                                asyncActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));

                                var reelStop = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbol.Key, reel + 1));
                                var reelBgStop = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbol.Key, reel + 1));

                                if (reelStop != null && anticipationScene != null)
                                {
                                    reelStop.AddChild(anticipationScene);
                                }

                                asyncActions.Add(new SequenceAction(
                                    new FuncIntervalAction(() =>
                                    {
                                        // The "anim" event is sent only if the scene's state
                                        // machine has an "anim" state; the scene is made active
                                        // and visible either way.
                                        if (anticipationScene != null && anticipationScene.StateMachine != null &&
                                            anticipationScene.StateMachine.FindStateById("anim") != null)
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)
                                ));

                                if (anticipationBgScene != null)
                                {
                                    // The background scene is attached and shown only when both it
                                    // and its anchor node exist.
                                    if (reelBgStop != null)
                                    {
                                        reelBgStop.AddChild(anticipationBgScene);
                                        asyncActions.Add(new SequenceAction(
                                            new FuncIntervalAction(() =>
                                            {
                                                if (anticipationBgScene.StateMachine != null &&
                                                anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                                    anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                            }, true)
                                        ));
                                    }
                                }

                                AbstractIntervalAction accelerateAction;
                                if (_skipAcceleration)
                                {
                                    accelerateAction = new EmptyIntervalAction(0);
                                }
                                else
                                {
                                    accelerateAction = AccelerateAction(reel + 1);
                                }

                                asyncActions.Add(new SequenceAction(accelerateAction));
                                asyncActions.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                asyncActions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var pair in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(pair.Key, 0).Stop("default");
                                    }
                                }, true));
                                asyncActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }
                        else
                        {
                            // On the last reel there is no next reel to anticipate, so a symbol
                            // past the minimum only waits for this reel and then clears its
                            // scenes.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                playLoopAction.Add(new SequenceAction(
                                    new ConditionAction(() =>
                                        _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                asyncActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }

                        // Keeps the symbol's parallel set running for the continue duration: the
                        // anticipating duration if this reel itself showed the symbol, otherwise
                        // the not-anticipating one.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            asyncActions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        actions.Add(symbol.Key, new ParallelAction(asyncActions));
                    }
                    else
                    {
                        // A symbol that reached the minimum and can win on this reel still adds a
                        // wait for the reel. Every symbol in this branch adds a stop of its own
                        // anticipator sound to removeScenesActions.
                        if (IsWinPossible(symbol.Key, reel))
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                playLoopAction.Add(new SequenceAction(
                                    new ConditionAction(() =>
                                        _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                asyncActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }

                        removeScenesActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
                        }, true));
                    }
                }

                // For a modular free-spin response past its "started" event, only the wait is
                // returned, and only if a symbol with an action set landed on this reel; no
                // scenes, acceleration or sounds run.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse &&
                    _gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(playLoopAction);
                        }
                    }

                    return new EmptyIntervalAction(0);
                }

                // The first symbol, in _symbols order, that landed on this reel and has an action
                // set supplies the effects. Only that one symbol's set runs in this call, after
                // the wait, alongside RemoveAnticipations for the next reel and the sound stops.
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key))
                    {

                        return new SequenceAction(
                            new ParallelAction(playLoopAction),
                            new ParallelAction(
                                RemoveAnticipations(reel + 1),
                                actions[symbol.Key],
                                new ParallelAction(removeScenesActions)
                            ));
                    }
                }
                // With no such symbol, the first entry in actions runs instead, or a zero-length
                // action when actions is empty.
                return new SequenceAction(
                    new ParallelAction(playLoopAction),
                    new ParallelAction(
                        RemoveAnticipations(reel + 1),
                        new ParallelAction(removeScenesActions),
                        actions.Any()
                            ? actions.FirstOrDefault().Value
                            : new EmptyIntervalAction(0)
                            )
                    );
            }
            // Fallback when no symbol can win or display is unavailable: stops every tracked
            // symbol's anticipator sound.
            return new FuncIntervalAction(() =>
            {
                foreach (var pair in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(pair.Key, 0).Stop("default");
                }
            }, true);
        }

        protected override AbstractAction AccelerationSoundAction()
        {
            // Plays the reel acceleration sound with both the "default" and "start" arguments.
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            }, true);
        }

        /// <summary>
        /// Stops the anticipator sound of every tracked symbol; the acceleration sound itself isn't
        /// stopped here.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var pair in _symbols)
            {
                _reelSoundModel.AnticipatorSound(pair.Key, 0).Stop("default");
            }
        }

        /// <summary>
        /// Clears the anchors of every tracked symbol on the given reel and resets
        /// _acceleratedReels, so later calls can queue acceleration again.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var pair in _symbols)
            {
                _acceleratedReels = new List<int>();
                var reelStop = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", pair.Key, reel));
                var reelBgStop = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", pair.Key, reel));
                if (reelStop != null)
                {
                    // Children are copied before being detached, so each can still be disposed
                    // after the anchor's list is emptied.
                    var nodes = new List<BaseNode>(reelStop.Children);
                    reelStop.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    foreach (var node in nodes)
                    {
                        node.Dispose();
                    }
                }

                if (reelBgStop != null)
                {
                    var nodes = new List<BaseNode>(reelBgStop.Children);
                    reelBgStop.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    foreach (var node in nodes)
                    {
                        node.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clears one symbol's anchors for reel indices 0 through ReelCount - 1 and resets
        /// _acceleratedReels.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var reelStop = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, i));
                var reelBgStop = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, i));
                if (reelStop != null)
                {
                    var nodes = new List<BaseNode>(reelStop.Children);
                    reelStop.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    foreach (var node in nodes)
                    {
                        node.Dispose();
                    }
                }

                if (reelBgStop != null)
                {
                    var nodes = new List<BaseNode>(reelBgStop.Children);
                    reelBgStop.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    foreach (var node in nodes)
                    {
                        node.Dispose();
                    }
                }

            }
        }
    }
}
