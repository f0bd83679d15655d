/*
 * Builds the per-reel anticipation sequence for a slot game. Each time a reel is handled, it
 * records whether an anticipation icon landed in the top rows and checks the configured reels to
 * see whether a win can still form. It then returns actions that play sounds, attach and reveal
 * anticipation scenes on the next reel's placeholder node, and later remove them. All recorded
 * reels go under symbol key 1 in the inherited _symbols map. IsWinPossible drives both the entry
 * test and the per-symbol decision, and RemoveCurrentScene clears what an earlier call attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Content;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game102NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Highest row index searched for anticipation icons, inclusive. It is 2 (rows 0 to 2)
        /// outside free spins and for unlisted free-spin names, and 3, 4 or 5 for the free-spin
        /// names "free4", "free5" and "free6".
        /// </summary>
        private int maxLineNumber
        {
            get
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
                    {
                        case "free4":
                            return 3;
                        case "free5":
                            return 4;
                        case "free6":
                            return 5;
                        default:
                            return 2;
                    }
                }
                
                return 2;
            }
        }
        /// <summary>
        /// During free spins a single recorded reel is enough to anticipate; otherwise the
        /// configured minimum applies.
        /// </summary>
        private int minIconsForAnticipation
        {
            get => _gameStateMachine.CurrentResponse.IsFreeSpins ? 1 : _anticipationConfig.MinIconsForAnticipation;
        }

        public Game102NextReelAnticipationAnimationProvider(
            ServiceContainer container, IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound, bool stopSpinSound = true) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
        }
        
        /// <summary>
        /// Seeds key 1 with an empty reel list; AnticipationAction and IsWinPossible index
        /// _symbols[1] directly, so this key must exist before they run.
        /// </summary>
        protected override void InitSymbols()
        {
            _symbols.Add(1, new List<int>());
        }
        
        /// <summary>
        /// Takes a zero-based reel index. Scene attachment happens while the action is being built,
        /// but every removal, reveal and sound waits until the returned action runs.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            // Goes on only if some tracked symbol can still win counting this reel and the base
            // allows display; otherwise the fallback just silences anticipator sounds.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var anticipationIcon in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(anticipationIcon))
                    {
                        // Records this reel once under key 1 whenever any anticipation icon sits
                        // in rows 0 to maxLineNumber, whichever icon it is; the Contains check
                        // keeps duplicates out when several rows or icons match.
                        for (int i = 0; i <= maxLineNumber; i++)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels[reel][i] == anticipationIcon)
                            {
                                if (!_symbols[1].Contains(reel))
                                {
                                    _symbols[1].Add(reel);
                                }
                            }
                        }
                    }
                }
                var actions = new Dictionary<int, AbstractAction>();
                var sounds = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var list = new List<AbstractAction>();
                    // Builds anticipation only if some reel has been recorded and IsWinPossible
                    // still holds one reel further on, which needs this reel, too, to show an icon
                    // in range.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // The last reel has no next reel to decorate, so it takes the branch that
                        // only plays acceleration and clears.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Each sound and reveal waits for this reel to change direction or
                            // stop, so it fires as the reel lands rather than when the action
                            // starts.
                            sounds.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AccelerationSoundAction()));
                            // Anticipates the next reel only when enough reels are recorded and
                            // reel + 1 is in the configured anticipation reels for the icon at the
                            // same array position as the symbol key.
                            if (symbol.Value.Count >= minIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");
                                // Loaded scenes start hidden and inactive and draw above
                                // everything else; the background scene may be null.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears what an earlier call attached to this reel's own
                                // placeholder before the new scene is shown on the next one.
                                list.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                                // Placeholders are named by symbol key and reel index, so the
                                // scene built for reel r goes under the node for r + 1, where the
                                // call for reel r + 1 later removes it.
                                var reelScene = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                                var reelBgScene = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");
                                reelScene.AddChild(anticipationScene);
                                
                                list.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), new FuncIntervalAction(() =>
                                {
                                    // The "anim" event is sent only if the scene's state machine
                                    // has that state; the scene is made visible either way.
                                    if (anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                    {
                                        anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }
                                    anticipationScene.Active = anticipationScene.Visible = true;
                                }, true)));

                                // The background is attached only when both the loaded scene and
                                // its placeholder exist.
                                if (anticipationBgScene != null && reelBgScene != null)
                                {
                                    reelBgScene.AddChild(anticipationBgScene);
                                    list.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), new FuncIntervalAction(() =>
                                    {
                                        if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    }, true)));
                                }

                                // At exactly the minimum count this adds one more wait for the
                                // reel to land; above it, a zero-length action takes its place.
                                list.Add(symbol.Value.Count == minIconsForAnticipation ? 
                                    new SequenceAction(new ConditionAction(()=> _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))) :
                                    new SequenceAction(new EmptyIntervalAction(0)));
                                list.Add(new SequenceAction(new ConditionAction(()=> _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // The next reel is not anticipated, so this stops every tracked
                                // symbol's anticipator sound and clears this reel's placeholder.
                                list.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                                    }
                                }, true));
                                list.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                            }
                        }
                        else
                        {
                            sounds.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)), AccelerationSoundAction()));
                            if (symbol.Value.Count >= minIconsForAnticipation)
                            {
                                list.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                            }
                        }

                        // After anticipating, adds a hold of ContinueDurationAnticipating if this
                        // reel itself was recorded, or ContinueDurationNotAnticipating if the run
                        // carries over from earlier reels.
                        if (symbol.Value.Count >= minIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            list.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating :
                                 _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        actions.Add(symbol.Key, new ParallelAction(list));
                    }
                    else
                    {
                        // Nothing to anticipate for this symbol, so its action only clears this
                        // reel's placeholder.
                        actions.Add(symbol.Key, new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                    }
                }

                // In a ModularSpinResponse free spin not at its "started" event, the scene actions
                // are dropped. A recorded reel gets only the gated acceleration sounds, any other
                // reel a zero-length action.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && 
                    _gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel))
                        {
                            if (actions.ContainsKey(symbol.Key))
                            {
                                return new ParallelAction(sounds);
                            }
                        }
                    }

                    return new EmptyIntervalAction(0);
                }
                
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel))
                    {
                        if (actions.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(
                                new ParallelAction(sounds),
                                actions[symbol.Key]);
                        }
                    }
                }

                // A reel that was not recorded gets the first symbol's action without sounds, or a
                // zero-length action if none was built.
                return new ParallelAction(actions.Any() ? actions.FirstOrDefault().Value : new EmptyIntervalAction(0));
            }
            else
                return new FuncIntervalAction(() =>
                       {
                           // Fallback when no symbol can win or display is unavailable: stop each
                           // tracked symbol's anticipator sound at index 0.
                           foreach (var s in _symbols)
                           {
                               _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                           }
                       }, true);
       }
        
        /// <summary>
        /// Calls Play() and then Play("start") on the reel acceleration sound; AnticipationAction
        /// gates this on the reel landing.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(
                () =>
                {
                    _reelSoundModel.ReelAccelerationSound.Play();
                    _reelSoundModel.ReelAccelerationSound.Play("start");
                }, true);
        }

        /// <summary>
        /// Stops each tracked symbol's anticipator sound at index 0; ReelAccelerationSound itself
        /// is not touched.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var s in _symbols)
            {
                _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
            }
        }
        
        /// <summary>
        /// Clears the placeholders with this reel index for every tracked symbol, whatever symbolId
        /// is passed. Children are copied out before RemoveAllChildren so they can still be
        /// disposed once detached; the background placeholder may be missing.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var symbol in _symbols)
            {
                var reelScene = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel}");
                var reelBgScene = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel}");

                var allChildren = new List<BaseNode>(reelScene.Children);
                reelScene.RemoveAllChildren();
                foreach (var child in allChildren) child.Dispose();

                if (reelBgScene != null)
                {
                    var allChildren2 = new List<BaseNode>(reelBgScene.Children);
                    reelBgScene.RemoveAllChildren();
                    foreach (var child in allChildren2) child.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Clears one symbol's placeholders for reel indices 0 to ReelCount - 1, which covers every
        /// reel + 1 node AnticipationAction can attach to.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var reelScene = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbolId}_{i}");
                var reelBgScene = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbolId}_{i}");

                var allChildren = new List<BaseNode>(reelScene.Children);
                reelScene.RemoveAllChildren();
                foreach (var child in allChildren) child.Dispose();

                if (reelBgScene != null)
                {
                    var allChildren2 = new List<BaseNode>(reelBgScene.Children);
                    reelBgScene.RemoveAllChildren();
                    foreach (var child in allChildren2) child.Dispose();
                }
            }
        }
        
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var isWinPossible = true;
            var response = _gameStateMachine.CurrentResponse;
            // Every reel before the given index must show some anticipation icon in rows 0 to
            // maxLineNumber; a single gap makes the win impossible.
            for (int i = 0; i < reel; i++)
            {
                if (!_anticipationConfig.AnticipationIcons.Any(x => response.ViewReels[i].Where(y => response.ViewReels[i].IndexOf(y) <= maxLineNumber).Contains(x)))
                {
                    isWinPossible = false;
                }
            }

            // Counts configured anticipation reels at or after the given index, the reels that can
            // still add an icon. Example: MinIconsForWin 3, one reel recorded, configured reels
            // {0, 2, 4}. For reel 2 the count is 2 and 3 - 1 <= 2 holds; for reel 3 the count is 1
            // and it fails.
            var iconCount = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // With no tracked symbols the remaining reels must supply the full minimum; otherwise
            // they only need to cover what _symbols[1] still lacks.
            return isWinPossible &&
                   ((!_symbols.Any() &&
                     iconCount >= _anticipationConfig.MinIconsForWin) ||
                    (_symbols.Any() &&
                     _anticipationConfig.MinIconsForWin - _symbols[1].Count <= iconCount));
        }
    }
}
