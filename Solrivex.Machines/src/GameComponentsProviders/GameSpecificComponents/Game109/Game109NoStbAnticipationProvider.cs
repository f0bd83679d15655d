/*
 * Drives the reel anticipation effect for this game. Each AnticipationAction call for a reel reads
 * the current spin's view reels, with icons 13 and 14 merged into id 1. It adds that reel's
 * anticipation icons to a running count and records the reel under key 1 of _symbols. It then
 * builds actions that accelerate later reels, attach and reveal anticipator scenes on the next
 * reel, play the anticipator sound and hold for a configured time. IsWinPossible gates all of
 * this, and RemoveCurrentScene and RemoveScene dispose the attached scenes.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    internal class Game109NoStbAnticipationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Running total of anticipation icons on the reels handled so far. AnticipationAction adds
        /// to it and compares it with MinIconsForAnticipation; only ClearSymbols resets it.
        /// </summary>
        private int _symbolsCount = 0;
        public Game109NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
        }

        /// <summary>
        /// True only if every reel before reel shows at least one anticipation icon in the
        /// processed view, and symbolId's remaining anticipation reels can still cover what a win
        /// needs.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            int[][] viewReels = GetProcessedReels();
            bool istrue = true;

            var response = _gameStateMachine.CurrentResponse;

            for (var i = 0; i < reel; i++)
            {
                if (!_anticipationConfig.AnticipationIcons.Any(x => viewReels[i].Contains(x)))
                {
                    istrue = false;
                }
            }

            // symbolId's position in AnticipationIcons selects its AnticipationReels list. count
            // is the number of reels in that list at index reel or later.
            var count = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            // With nothing tracked, the remaining reels alone must reach MinIconsForWin; otherwise
            // they only need to cover the shortfall. Example: MinIconsForWin 3, symbol recorded on
            // 1 reel, anticipation reels {2,3,4} at reel 3 give count 2, and 3 - 1 <= 2 passes.
            return (istrue && (!_symbols.Any() && count >= _anticipationConfig.MinIconsForWin || _symbols.Any() && _anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= count));
        }
        /// <summary>
        /// Resets the running icon count together with the base state, so counting starts again
        /// from zero.
        /// </summary>
        public override void ClearSymbols()
        {
            _symbolsCount = 0;
            base.ClearSymbols();
        }

        /// <summary>
        /// Copies the current response's view reels into six rows and writes 1 for icons 13 and 14.
        /// Each row is created on its reel's first cell, and rows past the response's reel count
        /// stay null.
        /// </summary>
        private int[][] GetProcessedReels()
        {
            int[][] reels = new int[6][];
            for(int i = 0;i < _gameStateMachine.CurrentResponse.ViewReels.Count; i++)
            {
                for(int j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count; j++)
                {
                    if(_gameStateMachine.CurrentResponse.ViewReels[i][j] == 13 || _gameStateMachine.CurrentResponse.ViewReels[i][j] == 14)
                    {
                        if (reels[i] == null)
                        {
                            reels[i] = new int[4];
                        }
                        reels[i][j] = 1; //check for both 13/14 icons at once
                    } else
                    {
                        if (reels[i] == null)
                        {
                            reels[i] = new int[_gameStateMachine.CurrentResponse.ViewReels[i].Count];
                        }
                        reels[i][j] = _gameStateMachine.CurrentResponse.ViewReels[i][j];
                    }

                }
            }    
            return reels;
        }

        /// <summary>
        /// Builds the action for the given reel. It counts this reel's anticipation icons into
        /// _symbolsCount and records the reel under _symbols[1], the id that 13 and 14 map to. It
        /// then builds one parallel action per tracked symbol and returns one of them.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            var viewReels = GetProcessedReels();
            // Nothing is counted or built unless some tracked symbol could still win from this
            // reel and the base allows display. Otherwise the final branch only stops anticipator
            // sounds.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var symbolId in _anticipationConfig.AnticipationIcons)
                {
                    if (viewReels[reel].Contains(symbolId))
                    {
                        // Every occurrence counts, so a reel showing two merged icons raises the
                        // total by 2, while the reel is added to _symbols[1] only once.
                        _symbolsCount += viewReels[reel].Count(x => x == symbolId);
                        if (!_symbols[1].Contains(reel))
                        {

                            _symbols[1].Add(reel);
                        }
                    }
                }

                var accelerationActions = new Dictionary<int, AbstractAction>();
                var reelAccelerationActions = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

                for (var x = 0; x < _symbols.Count; x++)
                {
                    var symbol = _symbols.ElementAt(x);
                    var bgIntervalFuncActions = new List<AbstractAction>();

                    // A symbol gets an entry in accelerationActions only after at least one icon
                    // has been seen and a win is still possible from the next reel.
                    if (_symbolsCount > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Once the count reaches the minimum, each later reel in this symbol's
                        // anticipation list gets an acceleration action. _acceleratedReels keeps a
                        // reel from being added twice.
                        for (var r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation
                                && !_acceleratedReels.Contains(r)
                                && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                reelAccelerationActions.Add(AccelerateAction(r));
                                _acceleratedReels.Add(r);
                            }
                        }
                        // The last reel has no next reel to decorate, so the scene work below runs
                        // only for earlier reels.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // Scene names come from the symbol id, so symbol 1 loads
                                // anticipator_1.scene and anticipator_bg_1.scene. Both start
                                // hidden and inactive with the highest draw order.
                                var anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", symbol.Key));
                                var anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", symbol.Key));
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }
                                // Clears the anticipator that an earlier call for reel - 1 hung on
                                // this reel's node, since scenes here are attached at reel + 1.
                                bgIntervalFuncActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                                // Node ids combine the symbol and the next reel, so symbol 1 on
                                // reel 2 targets anticipation_1_3. The foreground node must exist;
                                // the background node may be missing.
                                var symbolReel = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbol.Key, reel + 1));
                                var symbolReelBg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbol.Key, reel + 1));
                                symbolReel.AddChild(anticipationScene);
                                // The reveal waits until this reel changes direction or stops. It
                                // then starts the "anim" state if the scene defines one and shows
                                // the scene.
                                bgIntervalFuncActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(() =>
                                    {
                                        if (anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)));


                                if (anticipationBgScene != null && symbolReelBg != null)
                                {
                                    symbolReelBg.AddChild(anticipationBgScene);
                                    bgIntervalFuncActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }

                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)));
                                }
                                // With exactly the minimum count, acceleration of the next reel
                                // also waits for this reel to settle; above the minimum it starts
                                // at once.
                                bgIntervalFuncActions.Add(_symbolsCount == _anticipationConfig.MinIconsForAnticipation ?
                                    new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AccelerateAction(reel + 1)) :
                                    new SequenceAction(AccelerateAction(reel + 1)));

                                // The anticipator sound for this symbol starts only after the same
                                // wait on this reel.
                                bgIntervalFuncActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AnticipationSoundAction(symbol.Key, 0)));     
                            }
                            else
                            {
                                // The next reel is not an anticipation reel or the count is too
                                // low, so all anticipator sounds stop and this reel's scenes are
                                // cleared.
                                bgIntervalFuncActions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                                    }                                    
                                }, true));
                                bgIntervalFuncActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }

                        }
                        else if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation)
                        {
                            bgIntervalFuncActions.Add(new FuncIntervalAction(() =>
                            {
                                RemoveCurrentScene(symbol.Key, reel);
                            }, true));
                        }
                        // Adds a hold: ContinueDurationAnticipating if the symbol was recorded on
                        // this reel, ContinueDurationNotAnticipating otherwise.
                        if (_symbolsCount >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            bgIntervalFuncActions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }
                        accelerationActions.Add(symbol.Key, new ParallelAction(bgIntervalFuncActions));
                    }
                }
                // In a modular free-spin response whose event is not "started", the built actions
                // are dropped. By this point _symbolsCount, _symbols and _acceleratedReels have
                // already been updated.
                if ((_gameStateMachine.CurrentResponse is ModularSpinResponse) && (_gameStateMachine.CurrentResponse.IsFreeSpins) && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
                {
                    return new EmptyIntervalAction(0);
                }

                // Prefers the first symbol recorded on this reel that has an action. Otherwise it
                // falls back to the first built action, or a zero-length action if none was built.
                // RemoveAnticipations for the next reel runs in parallel either way.
                foreach (var symbol in _symbols)
                {
                    if (!symbol.Value.Contains(reel) || !accelerationActions.ContainsKey(symbol.Key))
                    {
                        continue;
                    }

                    return new ParallelAction(RemoveAnticipations(reel + 1), accelerationActions[symbol.Key]);
                }
                return new ParallelAction(RemoveAnticipations(reel + 1), accelerationActions.Any() ? accelerationActions.FirstOrDefault().Value : (new EmptyIntervalAction(0)));
            }

            // When no win is possible, the action only stops every tracked symbol's anticipator
            // sound.
            return new FuncIntervalAction(() =>
            {
                foreach (var s in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                }
            }, true);
        }

        /// <summary>
        /// Plays the reel acceleration sound twice, with "default" first and "start" second.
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
        /// Stops each tracked symbol's anticipator sound rather than ReelAccelerationSound.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var animationName in _symbols)
            {
                _reelSoundModel.AnticipatorSound(animationName.Key, 0).Stop("default");
            }
        }

        /// <summary>
        /// Clears _acceleratedReels and disposes the anticipator scenes on reel for every tracked
        /// symbol, not only symbolId. Children are copied before RemoveAllChildren, so disposal
        /// walks a list that the removal cannot change.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {

            foreach (var symbols in _symbols)
            {
                _acceleratedReels = new List<int>();
                var symbolReel = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbols.Key, reel));
                var symbolReelBg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbols.Key, reel));
                var symbolNodes = new List<BaseNode>(symbolReel.Children);
                symbolReel.RemoveAllChildren();

                foreach (var node in symbolNodes)
                {
                    node.Dispose();
                }

                if (symbolReelBg != null)
                {
                    var symbolBgNodes = new List<BaseNode>(symbolReelBg.Children);
                    symbolReelBg.RemoveAllChildren();

                    foreach (var node in symbolBgNodes)
                    {
                        node.Dispose();
                    }
                }
            }
            
        }

        /// <summary>
        /// Clears _acceleratedReels and disposes symbolId's anticipator scenes on every reel from 0
        /// to ReelCount - 1. It follows the same copy-then-dispose order and node rules as
        /// RemoveCurrentScene.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();

            for (int r = 0; r < _reelsEngine.ReelConfig.ReelCount; r++)
            {
                var symbolReel = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, r));
                var symbolReelBg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, r));
                var symbolNodes = new List<BaseNode>(symbolReel.Children);
                symbolReel.RemoveAllChildren();
                foreach (var node in symbolNodes)
                {
                    node.Dispose();
                }
                if (symbolReelBg != null)
                {
                    var symbolBgNodes = new List<BaseNode>(symbolReelBg.Children);
                    symbolReelBg.RemoveAllChildren();
                    foreach (var node in symbolBgNodes)
                    {
                        node.Dispose();
                    }
                }
            }
        }
    }
}
