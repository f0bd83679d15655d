/*
 * Builds, each time a reel stops, the action that shows or clears symbol anticipation on the next
 * reel. _symbols maps each anticipation icon to the reels it has landed on. AnticipationAction
 * adds this reel's hits to that map, then builds per-symbol action lists that load "anticipator_"
 * scenes, attach them under slot nodes named by mapped icon and reel, play their "anim" state,
 * accelerate reels and start or stop sounds. It then picks one symbol's list to run after the reel
 * has turned or stopped. RemoveCurrentScene and RemoveScene detach and dispose those attached
 * scenes and reset _acceleratedReels, and _iconMap lets several icons share one set of scene and
 * node names.
 */
using System;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine.Actions;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game146NoStbAnticipationProvider : AnticipationAnimationProvider
    {
        protected bool _skipAcceleration;
        /// <summary>
        /// Optional icon-to-scene-key remap used in every scene and node name; null means each icon
        /// uses its own id.
        /// </summary>
        private Dictionary<int, int> _iconMap;

        /// <summary>
        /// During free spins one hit is enough; otherwise the configured MinIconsForAnticipation
        /// applies.
        /// </summary>
        private int MinIconsForWin => _gameStateMachine.CurrentResponse.IsFreeSpins ? 1 : _anticipationConfig.MinIconsForAnticipation;        
        
        public Game146NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null) 
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _skipAcceleration = skipAcceleration;
            _iconMap = iconMap;
        }

        /// <summary>
        /// Returns the mapped value when _iconMap has the key, otherwise the key itself; with map
        /// {5:3}, icon 5 loads "anticipator_3.scene" and an icon not in the map keeps its id.
        /// </summary>
        public int GetMappedKey(int key)
        {
            int mappedKey = key;
            if (_iconMap != null && _iconMap.ContainsKey(key))
            {
                _iconMap?.TryGetValue(key, out mappedKey);
            }

            return mappedKey;
        }

        /// <summary>
        /// Same remaining-reels test as the other providers, but against MinIconsForWin, so in free
        /// spins a single remaining anticipation reel suffices when nothing is collected.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            int symbolReelsLeft = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return !_symbols.Any() && symbolReelsLeft >= MinIconsForWin || 
                   _symbols.Any() && MinIconsForWin - _symbols[symbolId].Count <= symbolReelsLeft;
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // Does anything only when some tracked symbol can still win from this reel and display
            // is available; otherwise falls through to just stopping anticipator sounds.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var icon in _anticipationConfig.AnticipationIcons)
                {
                    // Records each anticipation icon visible on this reel. The Contains check
                    // keeps each reel at most once per icon, so Value.Count is the number of
                    // distinct reels hit. Every icon is expected to have an entry in _symbols.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(icon))
                    {
                        if (!_symbols[icon].Contains(reel))
                        {
                            _symbols[icon].Add(reel);
                        }
                    }
                }

                // anticipateDict holds one parallel action per symbol. soundActions starts with a
                // zero-length action so its ParallelAction is never empty. conditionStuff collects
                // waits for this reel to turn or stop.
                var anticipateDict = new Dictionary<int, AbstractAction>();
                var soundActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
                var accelerationStuff = new List<AbstractAction>();
                var conditionStuff = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                for (int i=0; i<_symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var stuff = new List<AbstractAction>();
                    // A symbol gets its own anticipation only if it has landed at least once and
                    // can still win counting from the next reel.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Once the symbol has enough hits, marks each later reel in its
                        // anticipation list for acceleration; _acceleratedReels keeps a reel from
                        // being queued twice across stops.
                        for (int r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            if (!_skipAcceleration && symbol.Value.Count >= MinIconsForWin && !_acceleratedReels.Contains(r) && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                accelerationStuff.Add(AccelerateAction(r));
                                _acceleratedReels.Add(r);
                            }
                        }
                        
                        // Not the last reel, so there is a next reel that could show anticipation.
                        if (reel < (_reelsEngine.ReelConfig.ReelCount - 1))
                        {
                            // Threshold met and the next reel is one of this symbol's anticipation
                            // reels: prepare the scenes for reel + 1.
                            if(symbol.Value.Count >= MinIconsForWin && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                conditionStuff.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                // sceneanticipation scene bg
                                Node anticipationScene = _slotContentManager.Load<Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");
                                Node anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");

                                // Loaded hidden and inactive, shown only when the action runs,
                                // with the highest draw order. The background scene may be absent
                                // and is handled separately.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if(anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // First clears the scenes attached at the current reel so only the
                                // next reel's anticipation shows.
                                stuff.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                                // Target nodes are looked up by mapped key and reel + 1; if a node
                                // is missing, the scene is not attached but is still made visible
                                // later.
                                var slotAnticipation = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{GetMappedKey(symbol.Key)}_{reel + 1}");
                                var slotAnticipationBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{GetMappedKey(symbol.Key)}_{reel + 1}");

                                if(slotAnticipation != null && anticipationScene != null)
                                {
                                    slotAnticipation.AddChild(anticipationScene);
                                }
                                // At run time, sends "anim" only if the scene's state machine
                                // defines that state, then shows the scene.
                                stuff.Add(new SequenceAction(
                                    new FuncIntervalAction(() => 
                                    {
                                        if(anticipationScene != null 
                                            && anticipationScene.StateMachine != null 
                                            && anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
                                        }
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    })
                                ));
                                if (anticipationBgScene != null && slotAnticipationBg != null)
                                {
                                    slotAnticipationBg.AddChild(anticipationBgScene);
                                    stuff.Add(new SequenceAction(
                                    new FuncIntervalAction(() => 
                                    {
                                        if(anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationBgScene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
                                        }
                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    })
                                ));
                                }

                                // The symbol's wait is the next reel's acceleration, or zero
                                // length when acceleration is skipped.
                                var waitStuff = _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);
                                stuff.Add(new SequenceAction(waitStuff));
                                stuff.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // Symbol qualifies but the next reel is not one of its
                                // anticipation reels: stop every tracked anticipator sound, clear
                                // the sound flag and remove the current scenes.
                                stuff.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var kvp in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(kvp.Key, 0).Stop("default");
                                        _anticipationReelSoundEnable = false;
                                    }
                                }));

                                stuff.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            // Last reel: with enough hits, just wait for the reel and clear its
                            // scenes.
                            if (symbol.Value.Count >= MinIconsForWin)
                            {
                                conditionStuff.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                stuff.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // Holds the anticipation for a configured time:
                        // ContinueDurationAnticipating if the symbol landed on this reel, else
                        // ContinueDurationNotAnticipating.
                        if (symbol.Value.Count >= MinIconsForWin && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons,symbol.Key)].Contains(reel+1))
                        {
                            stuff.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }
                        
                        anticipateDict.Add(symbol.Key, new ParallelAction(stuff));
                    }
                    else
                    {
                        // Symbol cannot win from the next reel: clear its scenes only if it still
                        // qualified on this reel, and in every case queue a stop of its
                        // anticipator sound.
                        if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= MinIconsForWin)
                        {
                            conditionStuff.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                            stuff.Add(new FuncIntervalAction(() =>
                            {
                                RemoveCurrentScene(symbol.Key, reel);
                            }));
                        }

                        soundActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
                        }));
                    }
                }

                // After free spins have started on a modular response, only the reel waits run.
                // Otherwise the waits run first, then the next reel's anticipations are removed in
                // parallel with the sound stops and one symbol's action. That symbol is the first
                // one that landed on this reel and has an entry, falling back to the first entry
                // in anticipateDict or a zero-length action.
                return _gameStateMachine.CurrentResponse is ReelEngine.NetAPI.ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" 
                    ? (_symbols.Any(s => s.Value.Contains(reel) && anticipateDict.ContainsKey(s.Key)) 
                        ? new ParallelAction(conditionStuff) 
                        : new EmptyIntervalAction(0)) 
                    : (_symbols.Any(s => s.Value.Contains(reel) && anticipateDict.ContainsKey(s.Key))
                        ? new SequenceAction( 
                            new ParallelAction(conditionStuff),
                            new ParallelAction( 
                                RemoveAnticipations(reel + 1),
                                anticipateDict[_symbols.Where(s => s.Value.Contains(reel) && anticipateDict.ContainsKey(s.Key)).FirstOrDefault().Key],
                                new ParallelAction(soundActions)
                            )
                        )
                        
                        : new SequenceAction(
                            new ParallelAction(conditionStuff),
                            new ParallelAction(
                                RemoveAnticipations(reel + 1),
                                new ParallelAction(soundActions),
                                anticipateDict.Any() ?  anticipateDict.FirstOrDefault().Value : new EmptyIntervalAction(0)
                            )
                        ));
            }

            // No anticipation possible: the returned action only stops each tracked symbol's
            // anticipator sound.
            return new FuncIntervalAction(() =>
            {
                foreach (var kvp in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(kvp.Key, 0).Stop("default");
                }
            });
        }

        /// <summary>
        /// Fires the acceleration sound's "default" then "start" in the same instant.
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
        /// Stops each tracked symbol's anticipator sound.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var kvp in _symbols)
            {
                _reelSoundModel.AnticipatorSound(kvp.Key, 0).Stop("default");
            }
        }

        /// <summary>
        /// Clears the anticipation nodes at the given reel for every tracked symbol, not just
        /// symbolId, and resets the accelerated-reel list.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var kvp in _symbols)
            {
                _acceleratedReels = new List<int>();
                var slotAnticipation = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{GetMappedKey(kvp.Key)}_{reel}");
                var slotAnticipationBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{GetMappedKey(kvp.Key)}_{reel}");
                if (slotAnticipation != null)
                {
                    // Children are copied before RemoveAllChildren so they can be disposed after
                    // they are detached.
                    var children = new List<BaseNode>(slotAnticipation.Children);
                    slotAnticipation.RemoveAllChildren();
                    foreach (var node in children)
                    {
                        node.Dispose();
                    }
                }
                if (slotAnticipationBg != null)
                {
                    var children = new List<BaseNode>(slotAnticipationBg.Children);
                    slotAnticipationBg.RemoveAllChildren();
                    foreach (var node in children)
                    {
                        node.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Clears one symbol's anticipation and background nodes on every reel and resets the
        /// accelerated-reel list.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
            {
                var slotAnticipation = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{GetMappedKey(symbolId)}_{reel}");
                var slotAnticipationBg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{GetMappedKey(symbolId)}_{reel}");
                if (slotAnticipation != null)
                {
                    var children = new List<BaseNode>(slotAnticipation.Children);
                    slotAnticipation.RemoveAllChildren();
                    foreach (var node in children)
                    {
                        node.Dispose();
                    }
                }
                if (slotAnticipationBg != null)
                {
                    var children = new List<BaseNode>(slotAnticipationBg.Children);
                    slotAnticipationBg.RemoveAllChildren();
                    foreach (var node in children)
                    {
                        node.Dispose();
                    }
                }
            }
        }
    }
}
