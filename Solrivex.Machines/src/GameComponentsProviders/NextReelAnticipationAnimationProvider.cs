/*
 * Builds the anticipation effects shown as reels stop in a slot game: it records which
 * anticipation symbols landed on each reel, speeds up later reels when enough have landed, and
 * prepares scenes, icon animations and sounds that start once a reel stops or turns. The
 * per-symbol reel lists in _symbols and the _acceleratedReels list persist between calls, so what
 * earlier reels recorded feeds the counts used for later ones. Scenes are attached to placeholder
 * nodes found by an id made from the symbol and reel, and RemoveCurrentScene and RemoveScene
 * detach and dispose them.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Content;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	internal class NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
	{
		public NextReelAnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
        }

        /// <summary>
        /// Returns the action to run for the given reel. Anticipation effects are built only while
        /// some tracked symbol can still win with this reel and display is allowed; otherwise the
        /// result just stops every anticipator sound.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            if(_symbols.Any(s=>IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Records this reel against each configured anticipation icon visible on it. The
                // indexer assumes _symbols already holds a key for every configured icon. The
                // Contains check keeps a repeated call for the same reel from counting it twice.
                foreach (Int32 symbol in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol))
                    {
	                    
                        if (!_symbols[symbol].Contains(reel))
                        {
                            _symbols[symbol].Add(reel);
                        }
                    }
                }
                // keyFrames holds one parallel action per qualifying symbol. actionsOff gathers
                // icon animations and acceleration sounds that do not depend on which symbol
                // triggers.
                var keyFrames = new Dictionary<int, AbstractAction>();
                var actionsOn = new List<AbstractAction>();
                var actionsOff = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                // Once one symbol has placed a scene on the next reel, this flag stops the
                // remaining symbols in this call from building any effects.
                var hackBoolKeep = false;
                for (Int32 s = 0; s < _symbols.Count; s++)
                {
	                // symbol is declared inside the loop body, so each lambda below captures its
	                // own pair.
	                var symbol = _symbols.ElementAt(s);

	                var actions = new List<AbstractAction>();

                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1) && !hackBoolKeep)
                    {
                        // Marks every later reel that this symbol's config allows for
                        // anticipation, once the minimum count is met. Reels already in
                        // _acceleratedReels are skipped, and the list persists until a scene
                        // removal resets it.
                        for (int i = reel + 1; i < _reelsEngine.ReelConfig.ReelCount; i++)
                        {
	                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation 
	                            && !_acceleratedReels.Contains(i)
	                            && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(i))
	                        {
		                        actionsOn.Add(AccelerateAction(i));
		                        _acceleratedReels.Add(i);
	                        }
                        }
                        // For any reel but the last, the next reel may receive an anticipation
                        // scene.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
	                       var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();
                           // The loop length comes from the enter action of the icon's "anim"
                           // state. The cast throws if that action is not an interval action, and
                           // icon is dereferenced without a null check.
                           var loopDuration = ((AbstractIntervalAction) icon.StateMachine.FindStateById("anim")
		                           .EnterAction)
	                           .Duration;

                           // Every step waits until this reel changes direction or stops. The icon
                           // is reset to "default" before "anim" so the animation restarts, then
                           // returned to "default" after one loop.
                           if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key))
	                           actionsOff.Add(new SequenceAction(
		                           new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
		                           new FuncIntervalAction(() =>
		                           {
			                           icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
			                           icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
		                           }, true),
		                           new EmptyIntervalAction(loopDuration),
		                           new FuncIntervalAction(() => icon.StateMachine.SendEvent(new ParamEvent<String>("default")), true)
	                           ));

                           // The acceleration sound is queued for every symbol that reaches this
                           // branch, even if the symbol is absent from this reel.
                           actionsOff.Add(new SequenceAction(
		                           new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
		                           AccelerationSoundAction()
	                           ));

                            // Example: with MinIconsForAnticipation 2, symbol 7 seen on reels 0
                            // and 1, a call for reel 1 gives a count of 2. If reel 2 is listed for
                            // symbol 7, scene "anticipator_7.scene" goes into node
                            // "anticipation_7_2".
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation 
                            && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
	                            hackBoolKeep = true;
                                var anticipationScene = _slotContentManager.Load<Node>("anticipator_" + symbol.Key + ".scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>("anticipator_bg_" + symbol.Key + ".scene");
                                // The scenes stay hidden and inactive until the reel stops. A
                                // maximum draw order puts them above other content drawn in the
                                // same pass.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Clears whatever scenes are attached at the current reel before
                                // the next reel's scene is shown.
                                actions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                                var anticipation = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_" + symbol.Key + "_" + (reel + 1));
                                var anticipationBg = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_bg_" + symbol.Key + "_" + (reel + 1));

                                // The scene is parented at once while hidden, so the deferred step
                                // only has to trigger "anim" and reveal it.
                                anticipation.AddChild(anticipationScene);

	                            actions.Add(new SequenceAction(
		                            new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
	                                new FuncIntervalAction(() =>
		                            {
			                            // Scenes without a state machine or an "anim" state are
			                            // simply made visible.
			                            if (anticipationScene.StateMachine != null &&
			                                anticipationScene.StateMachine.FindStateById("anim") != null)
			                            {
				                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			                            }

			                            anticipationScene.Active = anticipationScene.Visible = true;
		                            }, true)));
                                
                                // The background scene is optional and is only attached when both
                                // the loaded scene and its placeholder node exist.
                                if (anticipationBgScene != null && anticipationBg != null)
                                {
                                    anticipationBg.AddChild(anticipationBgScene);

	                                actions.Add(new SequenceAction(
		                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
		                                new FuncIntervalAction(() =>
		                                {
			                                if (anticipationBgScene.StateMachine != null &&
			                                    anticipationBgScene.StateMachine.FindStateById("anim") != null)
			                                {
				                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			                                }

			                                anticipationBgScene.Active = anticipationBgScene.Visible = true;
		                                }, true)));
                                }
                                
                                // When the count has just reached the minimum, acceleration of the
                                // next reel waits for this reel to stop or turn. A larger count
                                // means anticipation was already running, so the next reel
                                // accelerates immediately.
                                actions.Add(symbol.Value.Count == _anticipationConfig.MinIconsForAnticipation
	                                            ? new SequenceAction(
		                                            new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
		                                            AccelerateAction(reel + 1))
	                                            : new SequenceAction(AccelerateAction(reel + 1)));
                               
                                actions.Add(new SequenceAction(
	                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
	                                AnticipationSoundAction(symbol.Key, 0)));

                            }
                            else
                            {
                                // When this symbol does not anticipate the next reel, all
                                // anticipator sounds are stopped and the scenes at this reel are
                                // cleared.
                                actions.Add(new FuncIntervalAction(() => 
                                {
                                    foreach (var symbol1 in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(symbol1.Key, 0).Stop();
                                    } 

                                }, true));
                                actions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }, true));
                            }
                        }
                        else
                        {
	                        // On the last reel no further reel can be accelerated, so only the
	                        // icon animation, the acceleration sound and scene cleanup remain.
	                        var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();
	                        var loopDuration = ((AbstractIntervalAction) icon.StateMachine.FindStateById("anim")
		                        .EnterAction).Duration;

	                        if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key))
		                        actionsOff.Add(new SequenceAction(
			                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
			                        new FuncIntervalAction(() =>
			                        {
				                        icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
				                        icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			                        }, true),
			                        new EmptyIntervalAction(loopDuration),
			                        new FuncIntervalAction(() => icon.StateMachine.SendEvent(new ParamEvent<String>("default")), true)
		                        ));

	                        actionsOff.Add(new SequenceAction(
		                        new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
		                        AccelerationSoundAction()
	                        ));
	                        
                            if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                            {
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }

                        // Adds a hold so the symbol's parallel action lasts a configured time.
                        // Which duration is used depends on whether the symbol landed on this
                        // reel.
                        if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            actions.Add(
                                new EmptyIntervalAction(symbol.Value.Contains(reel)
                                                            ? _anticipationConfig.ContinueDurationAnticipating
                                                            : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // Only symbols that passed the outer check get a key frame, so later
                        // lookups use ContainsKey.
                        keyFrames.Add(symbol.Key, new ParallelAction(actions));
                    }
                }

                AbstractAction result;
                // During a modular free-spins response whose event is not "started", no scenes are
                // played. If any symbol that landed here has a key frame, only the icon animations
                // and sounds in actionsOff run; otherwise nothing runs.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && keyFrames.ContainsKey(symbol.Key))
                        {
                            result = new ParallelAction(actionsOff);
                            return result;
                        }
                    }

                    result = new EmptyIntervalAction(0);
                }
                else
                {
	                var actionsOnList = new List<AbstractAction>();
	                var actionsOffList = new List<AbstractAction>();

                    // Symbols that landed on this reel contribute their key frames as the "on"
                    // set. Symbols absent from this reel contribute theirs as the "off" set only
                    // when their count is strictly above the minimum.
                    foreach (KeyValuePair<int, List<int>> symbol in _symbols)
                    {
	                    if (symbol.Value.Contains(reel) && keyFrames.ContainsKey(symbol.Key))
		                    actionsOnList.Add(keyFrames[symbol.Key]);

                        if (!symbol.Value.Contains(reel) && symbol.Value.Count > _anticipationConfig.MinIconsForAnticipation && keyFrames.ContainsKey(symbol.Key))
                            actionsOffList.Add(keyFrames[symbol.Key]);
                    }

                    // actionsOff plays only when at least one symbol landed here. Anticipations
                    // from the next reel onward are removed in parallel with the new effects.
                    if (actionsOnList.Count > 0 || actionsOffList.Count > 0)
                    {
	                    AbstractAction vfxOffParallel = new EmptyIntervalAction(0);
	                    AbstractAction vfxOnParallel = new EmptyIntervalAction(0);

	                    if (actionsOffList.Count > 0)
		                    vfxOffParallel = new ParallelAction(actionsOffList);
	                    if (actionsOnList.Count > 0)
		                    vfxOnParallel = new ParallelAction(
			                    new ParallelAction(actionsOff), 
			                    new ParallelAction(actionsOnList));

	                    result = new ParallelAction(
		                    RemoveAnticipations(reel + 1),
		                    new ParallelAction(
			                    vfxOnParallel
		                    ),
		                    new ParallelAction(
			                    vfxOffParallel
		                    )
	                    );
                    }
                    else
                        result = new ParallelAction(
                            RemoveAnticipations(reel + 1),
                            keyFrames.Any() ? keyFrames.FirstOrDefault().Value : new EmptyIntervalAction(0)
                        );
                }
                
                return result;
            }

            return new FuncIntervalAction(
                () =>
                {
                    foreach (var symbol1 in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(symbol1.Key, 0).Stop();
                    } 
                }, 
                true
            );
        }

        /// <summary>
        /// Plays the reel acceleration sound, then plays it again with the "start" argument.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play();
                _reelSoundModel.ReelAccelerationSound.Play("start");
            }, true);
        }

        /// <summary>
        /// Stops the anticipator sound of every tracked symbol.
        /// </summary>
        public override void StopAccelerationSound()
        {
            foreach (var symbol1 in _symbols)
            {
                _reelSoundModel.AnticipatorSound(symbol1.Key, 0).Stop();
            }
        }

        /// <summary>
        /// Clears the scenes at the given reel for every tracked symbol, not only symbolId. Each
        /// placeholder id is built as "anticipation_" + symbol + "_" + reel, so symbol 7 on reel 2
        /// gives "anticipation_7_2".
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            foreach (var symbol in _symbols)
            {
                // Resetting here lets later AnticipationAction calls accelerate those reels again.
                _acceleratedReels = new List<int>();
                var anticipation = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_" + symbol.Key + "_" + reel);
                var anticipationBg = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_bg_" + symbol.Key + "_" + reel);

                // Children are copied before detaching so disposal walks a list that
                // RemoveAllChildren does not change. The foreground node is used without a null
                // check, while the background node may be absent.
                var children = new List<BaseNode>(anticipation.Children);
                anticipation.RemoveAllChildren();

                foreach (var item in children)
                {
                    item.Dispose();
                }

                if (anticipationBg != null)
                {
                    var bgScenes = new List<BaseNode>(anticipationBg.Children);
                    anticipationBg.RemoveAllChildren();
                    foreach (var item in bgScenes)
                    {
                        item.Dispose();
                    }
                }

            }
        }

        /// <summary>
        /// Fully resets one symbol: the accelerated-reel list is cleared, its static icon returns
        /// to "default", and its anticipation scenes on every reel are detached and disposed.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            var icon = _iconModel.GetStaticIcon(symbolId).FirstOrDefault();
            icon.StateMachine.SendEvent(new ParamEvent<string>("default"));

            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                var anticipation = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_" + symbolId + "_" + i);
                var anticipationBg = _gameResourceProvider.SlotNode.FindById<Node>("anticipation_bg_" + symbolId + "_" + i);

                // As in RemoveCurrentScene, each reel must have a foreground placeholder for this
                // symbol.
                var children = new List<BaseNode>(anticipation.Children);
                anticipation.RemoveAllChildren();

                foreach (var item in children)
                {
                    item.Dispose();
                }

                if (anticipationBg != null)
                {
                    var bgScenes = new List<BaseNode>(anticipationBg.Children);
                    anticipationBg.RemoveAllChildren();
                    foreach (var item in bgScenes)
                    {
                        item.Dispose();
                    }
                }
            }
        }
    }
}
