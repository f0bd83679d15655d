/*
 * Drives reel anticipation for scatter-like symbols as each reel stops. AnticipationAction records
 * on which reels each anticipation icon has landed and decides, per symbol, whether a win is still
 * reachable. When it is, it marks later reels as accelerated, loads anticipator scenes into the
 * next reel's anticipation nodes, then triggers their animation, acceleration and sound once the
 * stopping reel reverses or halts. RemoveCurrentScene and RemoveScene detach and dispose those
 * scenes and reset the accelerated-reel list. The AnticipationReels property swaps in a fixed reel
 * set during later super-game free spins, and IsWinPossible and IsWinPossibleOnReel read from it.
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
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game110
{
    internal class Game110NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        /// <summary>
        /// A single-row reel set of reels 1 to 4, looked up by the icon's position in
        /// AnticipationIcons. The row therefore belongs to the first configured anticipation icon.
        /// </summary>
        private int[][] fsAnticipationReels = new int[][]
        {
            new[]{1, 2, 3, 4}
        };

        /// <summary>
        /// Uses the fixed set only in free spins named "superGame" whose event is not "started",
        /// and the configured reels in every other case.
        /// </summary>
        private int[][] AnticipationReels
        {
            get
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "superGame" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                    return fsAnticipationReels;

                return _anticipationConfig.AnticipationReels;
            }
        }

        public Game110NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true) : 
            base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, false, null)
        {
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // Goes ahead only if some tracked symbol can still reach a win from this reel and
            // display is allowed; otherwise it falls through to stopping all anticipator sounds.
            if (_symbols.Any(s => IsWinPossibleOnReel(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Records this reel for each anticipation icon visible in the response's view of
                // it, adding each reel once per symbol.
                foreach (var iconIndex in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(iconIndex))
                    {
                        if (!_symbols[iconIndex].Contains(reel))
                        {
                            _symbols[iconIndex].Add(reel);
                        }
                    }
                }

                var symbolActions = new Dictionary<int, AbstractAction>();

                var mnAction = new List<AbstractAction>();
                var wrprov = Container.GetService<GameComponentsProviders.WinLines.IFadeReelsProvider>();
                // Builds one action per tracked symbol and stores it in symbolActions by symbol
                // key.
                for (var i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);

                    var actions = new List<AbstractAction>();


                    // A symbol is handled only if it has landed at least once and can still win
                    // from the next reel; otherwise it only stops its sound.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Marks every later reel that is in the symbol's anticipation set and not
                        // yet accelerated, provided the symbol has enough icons. Marking a reel in
                        // _acceleratedReels keeps it from being accelerated twice until a scene
                        // removal resets the list.
                        for (var j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                !_acceleratedReels.Contains(j) && AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(j))
                            {
                                mnAction.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }


                        // The scene and acceleration branch applies only when a next reel exists.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // This check reads the configured reels directly, not the
                            // free-spin-aware AnticipationReels property.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig
                                    .AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                                    .Contains(reel + 1))
                            {
                                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");

                                // The scene starts hidden and inactive and is drawn above
                                // everything once shown.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = Int32.MaxValue;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = Int32.MaxValue;
                                }

                                // Clears the scenes at the current reel index for every symbol
                                // before this reel's scenes are shown on the next reel. For
                                // example, with reel 2 it clears anticipation_*_2, and the new
                                // scenes go under anticipation_*_3.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));

                                var animNode = _gameResourceProvider.SlotNode
                                    .FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                                var animationBgNode = _gameResourceProvider.SlotNode
                                    .FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");

                                // The anticipation node for the next reel must exist; only the
                                // background node is optional.
                                animNode.AddChild(anticipationScene);

                                // Waits until the stopping reel reverses direction or stops, then
                                // sends "anim" if that state exists and shows the scene.
                                actions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(() =>
                                    {
                                        if (anticipationScene.StateMachine != null &&
                                            anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    })));

                                if (anticipationBgScene != null && animationBgNode != null)
                                {
                                    animationBgNode.AddChild(anticipationBgScene);

                                    actions.Add(new SequenceAction(
                                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null &&
                                                anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(
                                                    new ParamEvent<string>("anim"));
                                            }

                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }))
                                    );
                                }

                                // With exactly the minimum icon count, the next reel accelerates
                                // only after this reel reverses or stops; with more icons it
                                // accelerates at once.
                                actions.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation
                                    ? new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        AccelerateAction(reel + 1))
                                    : new SequenceAction(AccelerateAction(reel + 1)));

                                // The anticipation sound also waits for this reel to reverse or
                                // stop.
                                actions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AnticipationSoundAction(symbol.Key, 0)));

                            }
                            else
                            {
                                // When the next reel is not an anticipation reel for this symbol,
                                // every tracked symbol's anticipator sound stops and the current
                                // scenes are cleared.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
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
                            // On the last reel there is no next reel to anticipate, so only the
                            // scenes are cleared once the minimum count was reached.
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // Adds a hold time inside the parallel group. The anticipating duration
                        // applies when the symbol landed on this reel, the not-anticipating
                        // duration otherwise.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                                AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                                .Contains(reel + 1))
                        {
                            actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? _anticipationConfig.ContinueDurationAnticipating
                                : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // The parallel group lasts as long as its longest member, usually the
                        // waits on the reel condition or the hold time.
                        symbolActions.Add(symbol.Key, new ParallelAction(actions));
                    }
                    else
                    {
                        symbolActions.Add(symbol.Key, new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }));
                    }
                }
                AbstractAction mfAction;
                //20180907 #2863 The anticipation in FS doesn't stop when the all the symbols disappear
                if ((_gameStateMachine.CurrentResponse is ModularSpinResponse) &&
                        _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    // In modular free spins past their start, no anticipation is removed and
                    // nothing is returned for this reel.
                    mfAction = new EmptyIntervalAction(0);
                }
                else
                {
                    // Prefers the action of a symbol that landed on this reel. It runs alongside
                    // removal of anticipations from the next reel onward.
                    foreach (var s in _symbols)
                    {
                        if (s.Value.Contains(reel))
                        {
                            if (symbolActions.ContainsKey(s.Key))
                            {
                                mfAction = new ParallelAction(RemoveAnticipations(reel + 1), symbolActions[s.Key]);
                                return mfAction;
                            }
                        }
                    }
                    // With no symbol on this reel, uses the first entry of symbolActions, or an
                    // empty action when there is none.
                    mfAction = new ParallelAction(RemoveAnticipations(reel + 1 ),
                        symbolActions.Any() ? symbolActions.FirstOrDefault().Value : new EmptyIntervalAction(0));
                }
                return mfAction;
            }

            return new FuncIntervalAction(() =>
            {
                foreach (var s in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                }
            });
        }

        protected override AbstractAction AccelerationSoundAction()
        {
            // Calls the acceleration sound's Play with no argument and then with "start".
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play();
                _reelSoundModel.ReelAccelerationSound.Play("start");
            });
        }

        /// <summary>
        /// Stops only the per-symbol anticipator sounds; ReelAccelerationSound is not touched here.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var s in _symbols)
            {
                _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
            }
        }

        /// <summary>
        /// Clears the anticipation and background nodes of one reel for every tracked symbol and
        /// resets the accelerated-reel list.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var symbol in _symbols)
            {
                _acceleratedReels = new List<int>();

                var animNode = _gameResourceProvider.SlotNode
                    .FindById<Node>($"anticipation_{symbol.Key}_{reel}");
                var animationBgNode = _gameResourceProvider.SlotNode
                    .FindById<Node>($"anticipation_bg_{symbol.Key}_{reel}");
                // Copies the children before detaching them so each one can still be disposed
                // after removal.
                var children = new List<BaseNode>(animNode.Children);
                animNode.RemoveAllChildren(ComponentRemoveMode.Remove);

                foreach (var c in children)
                {
                    c.Dispose();
                }

                // Background nodes are optional, so a missing one is skipped.
                if(animationBgNode != null)
                {
                    var children1 = new List<BaseNode>(animationBgNode.Children);
                    animationBgNode.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (var c in children1)
                    {
                        c.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Needs the reel to be in the symbol's set and enough later reels left. For example, with
        /// the set {1,2,3,4} and reel 2, three reels remain; with a minimum of 3 and one icon seen,
        /// 3 - 1 = 2 &lt;= 3 gives true. With no tracked symbols, the full minimum must fit in the
        /// remaining reels.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var possibleWinAmount = AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= reel);

            return AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Contains(reel) && (!_symbols.Any() && possibleWinAmount >= _anticipationConfig.MinIconsForWin || 
                   _symbols.Any() && _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= possibleWinAmount);
        }

        /// <summary>
        /// Same count test as IsWinPossible but without requiring the reel itself to be in the
        /// symbol's set.
        /// </summary>
        private bool IsWinPossibleOnReel(int symbolId, int reel)
        {
            var possibleWinAmount = AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= reel);

            return !_symbols.Any() && possibleWinAmount >= _anticipationConfig.MinIconsForWin ||
                   _symbols.Any() && _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= possibleWinAmount;
        }

        /// <summary>
        /// Clears one symbol's anticipation and background nodes on every reel from 0 to ReelCount
        /// - 1 and resets the accelerated-reel list.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var animNode = _gameResourceProvider.SlotNode
                    .FindById<Node>($"anticipation_{symbolId}_{i}");
                var animationBgNode = _gameResourceProvider.SlotNode
                    .FindById<Node>($"anticipation_bg_{symbolId}_{i}");
                var children = new List<BaseNode>(animNode.Children);
                animNode.RemoveAllChildren(ComponentRemoveMode.Remove);

                foreach (var c in children)
                {
                    c.Dispose();
                }

                if(animationBgNode != null)
                {
                    var children1 = new List<BaseNode>(animationBgNode.Children);
                    animationBgNode.RemoveAllChildren(ComponentRemoveMode.Remove);

                    foreach (var c in children1)
                    {
                        c.Dispose();
                    }
                }
            }
        }
    }
}
