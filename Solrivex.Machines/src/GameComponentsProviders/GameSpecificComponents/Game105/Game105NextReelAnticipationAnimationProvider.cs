/*
 * Drives reel anticipation: as each reel stops, AnticipationAction adds the anticipation icons it
 * shows to a running tally, and once the tally reaches the configured minimum it builds actions
 * that accelerate later reels, attach and start anticipator scenes at named anchor nodes on the
 * next reel, and play the anticipator sound. The shared state is the icon tally, the base class's
 * per-symbol reel lists and the list of already accelerated reels, and ClearSymbols resets the
 * first two. IsWinPossible gates the work by checking whether enough configured reels remain for a
 * symbol to still win. RemoveCurrentScene and RemoveScene tear scenes down by detaching and
 * disposing the anchors' children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
    internal class Game105NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Running total of anticipation icons seen in the visible windows of the reels handled so
        /// far; only ClearSymbols sets it back to zero.
        /// </summary>
        private int _symbolsCount = 0;
        private int minIconsForAnticipation
        {
            get
            {
                return _anticipationConfig.MinIconsForAnticipation;
            }
        }

        /// <summary>
        /// During free spins the win threshold drops to 2, except on the response whose free-spins
        /// event is "started", which still uses the configured value.
        /// </summary>
        private int minIconsForWin
        {
            get
            {
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    return _anticipationConfig.MinIconsForWin;
                else return 2;
            }
        }

        public Game105NextReelAnticipationAnimationProvider(Pulse.ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            
        }

        /// <summary>
        /// Takes the index of the reel that is stopping and returns the action to run for it. When
        /// no tracked symbol can still win from this reel, or display is unavailable, the returned
        /// action only stops anticipator sounds.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                int[] icons = _anticipationConfig.AnticipationIcons;
                // Adds every occurrence of each anticipation icon on this reel to the tally, so a
                // reel showing the same icon twice adds 2. The reel is recorded once in the list
                // stored under key 1.
                for (var i = 0; i < icons.Length; i++)
                {
                    int symbolId = icons[i];
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId))
                    {
                        _symbolsCount += _gameStateMachine.CurrentResponse.ViewReels[reel].Count(x => x == symbolId);
                        if (!_symbols[1].Contains(reel))
                        {
                            _symbols[1].Add(reel);
                        }
                    }
                }

                Dictionary<int, AbstractAction> anticipationsDictionary = new Dictionary<int, AbstractAction>();
                List<AbstractAction> accelerations = new List<AbstractAction>();
                var fadeProvider = Container.GetService<IFadeReelsProvider>();
                // Builds one parallel group per tracked symbol, keyed by symbol id. A group is
                // built only while the tally is positive and a win is still reachable from the
                // next reel.
                for (int j = 0; j < _symbols.Count; j++)
                {
                    var symbol = _symbols.ElementAt(j);
                    List<AbstractAction> anticipations = new List<AbstractAction>();
                    if (_symbolsCount > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Once the tally reaches the anticipation minimum, each later reel listed
                        // for this symbol in the config is accelerated. _acceleratedReels keeps a
                        // later pass or call from accelerating the same reel again.
                        for (int r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            if (_symbolsCount >= minIconsForAnticipation && !_acceleratedReels.Contains(r) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                accelerations.Add(AccelerateAction(r));
                                _acceleratedReels.Add(r);
                            }
                        }

                        // A next reel exists only when this is not the last reel. On the last reel
                        // the only possible work is removing the scene at this reel.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (_symbolsCount >= minIconsForAnticipation &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // The anticipator scene and its optional background are named by
                                // symbol id. They start hidden and inactive so nothing shows
                                // before the current reel settles.
                                Node anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");

                                Node anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");

                                (anticipationScene.Visible, anticipationScene.Active) = (false,false);
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    (anticipationBgScene.Visible, anticipationBgScene.Active) = (false, false);
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears any scene left at the current reel. The new scene then
                                // goes on the anchor for the next reel, whose id combines the
                                // symbol id and reel + 1.
                                anticipations.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
                                var appearPoint = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                                var appearPointBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");

                                appearPoint.AddChild(anticipationScene);
                                
                                // The scene is revealed only after the current reel changes
                                // direction or stops. If its state machine has a state with id
                                // "anim", that event is sent first to start the animation.
                                anticipations.Add(new SequenceAction(
                                            new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                            new FuncIntervalAction(() =>
                                                {
                                                    if (anticipationScene.StateMachine != null &&
                                                        anticipationScene.StateMachine.FindStateById("anim") != null)
                                                    {
                                                        anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                    }

                                                    (anticipationScene.Active, anticipationScene.Visible) = (true, true);
                                                }
                                            )
                                        )
                                 );

                                // The background is attached and revealed only when both its scene
                                // and its anchor were found.
                                if (anticipationBgScene != null && appearPointBg != null) 
                                {
                                    appearPointBg.AddChild(anticipationBgScene);

                                    anticipations.Add(new SequenceAction(
                                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                                new FuncIntervalAction(() =>
                                                {
                                                    if (anticipationBgScene.StateMachine != null &&
                                                        anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                                    {
                                                        anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                                    }

                                                    (anticipationBgScene.Active, anticipationBgScene.Visible) = (true, true);
                                                }
                                                )
                                        )
                                     );
                                }

                                // When the tally has just reached the minimum exactly,
                                // acceleration of the next reel waits for the current reel, as the
                                // scene does. For example, with a minimum of 2, one icon on reel 0
                                // and one on reel 1 give a tally of 2, so it waits. A tally above
                                // the minimum accelerates at once.
                                anticipations.Add(_symbolsCount == minIconsForAnticipation
                                    ? new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AccelerateAction(reel + 1))
                                    : new SequenceAction(AccelerateAction(reel + 1)));

                                anticipations.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AnticipationSoundAction(symbol.Key, 0)
                                ));
                            }
                            else
                            {
                                // Runs when the threshold is not met or the next reel is not
                                // configured for this symbol: it silences every anticipator sound
                                // and removes the scene at this reel.
                                anticipations.Add(new FuncIntervalAction(
                                    () =>
                                    {
                                        foreach (KeyValuePair<int, List<int>> symb in _symbols)
                                        {
                                            _reelSoundModel.AnticipatorSound(symb.Key, 0).Stop();
                                        }
                                    }));

                                anticipations.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
                            }
                        }
                        else
                        {
                            if (_symbolsCount >= minIconsForAnticipation)
                            {
                                anticipations.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
                            }
                        }

                        // Keeps the group running for an extra pause. The pause is the
                        // anticipating duration if this symbol's list already holds this reel,
                        // otherwise the not-anticipating duration.
                        if (_symbolsCount >= minIconsForAnticipation &&
                            _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            anticipations.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? _anticipationConfig.ContinueDurationAnticipating
                                : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        anticipationsDictionary.Add(symbol.Key, new ParallelAction(anticipations));
                    }
                }

                // For a modular free-spins response past its start whose name contains "hot", or
                // whose event is "groupSwitched", the built groups are not returned and an empty
                // action is used instead.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse &&
                    _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot") || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                {
                    return new EmptyIntervalAction(0);
                }
                else
                {
                    // Prefers the group of the first symbol whose reel list contains this reel.
                    // Otherwise it uses the first group built, or an empty action when none was
                    // built. Either way, anticipations from reel + 1 onward are removed in
                    // parallel.
                    foreach (var symb in _symbols)
                    {
                        if (symb.Value.Contains(reel))
                        {
                            if (anticipationsDictionary.ContainsKey(symb.Key))
                            {
                                return new ParallelAction(
                                    RemoveAnticipations(reel + 1),
                                    anticipationsDictionary[symb.Key]);
                            }
                        }
                    }

                    return new ParallelAction(
                                    RemoveAnticipations(reel + 1),
                                    anticipationsDictionary.Any() ? anticipationsDictionary.FirstOrDefault().Value : new EmptyIntervalAction(0));
                }
            }
            else return new FuncIntervalAction(() =>
            {
                foreach (KeyValuePair<int, List<int>> symb in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(symb.Key, 0).Stop();
                }
            });
        }

        /// <summary>
        /// Plays the acceleration sound's "default" entry and then its "start" entry in one step.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            });
        }

        /// <summary>
        /// Stops the anticipator sound of every tracked symbol.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (KeyValuePair<int, List<int>> symb in _symbols)
            {
                _reelSoundModel.AnticipatorSound(symb.Key, 0).Stop();
            }
        }

        /// <summary>
        /// Resets per-spin state. InitSymbols from the base class refills the symbol lists after
        /// they are cleared, and the anticipation reel sound flag is switched off.
        /// </summary>
        public override void ClearSymbols()
        {
            _symbolsCount = 0;
            _symbols.Clear();
            InitSymbols();
            _anticipationReelSoundEnable = false;
        }

        /// <summary>
        /// Clears the anchors at one reel for every tracked symbol, resetting the accelerated-reel
        /// list on each pass.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (KeyValuePair<int, List<int>> symb in _symbols)
            {
                _acceleratedReels = new List<int>();
                var point = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symb.Key}_{reel}");
                var pointBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symb.Key}_{reel}");
                // Children are copied before removal, so the loop disposes each detached node
                // without walking the collection that is being emptied.
                var childrenList = new List<BaseNode>(point.Children);
                point.RemoveAllChildren();
                foreach (BaseNode child in childrenList)
                {
                    child.Dispose();
                }

                // The background anchor is optional, so it is cleared only when found.
                if (pointBg != null)
                {
                    var childrenListBg = new List<BaseNode>(pointBg.Children);
                    pointBg.RemoveAllChildren();
                    foreach (BaseNode child in childrenListBg)
                    {
                        child.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the accelerated-reel list, then clears one symbol's anchors on every reel from 0
        /// to ReelCount - 1.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var point = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbolId}_{i}");
                var pointBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbolId}_{i}");
                var childrenList = new List<BaseNode>(point.Children);
                point.RemoveAllChildren();
                foreach (BaseNode child in childrenList)
                {
                    child.Dispose();
                }

                if (pointBg != null)
                {
                    var childrenListBg = new List<BaseNode>(pointBg.Children);
                    pointBg.RemoveAllChildren();
                    foreach (BaseNode child in childrenListBg)
                    {
                        child.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Counts how many of the symbol's configured anticipation reels have an index at or above
        /// reel. With no tracked symbols, that count alone must reach the win minimum. Otherwise
        /// the reels already recorded for the symbol are subtracted from the minimum first. For
        /// example, a minimum of 3 with one recorded reel and two configured reels left gives 3 - 1
        /// = 2, which is not above 2, so a win is still possible.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            int symbolsCount = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            return (!_symbols.Any() && symbolsCount >= minIconsForWin)
                   || (_symbols.Any() && !(minIconsForWin - _symbols[symbolId].Count > symbolsCount));
        }
    }
}
