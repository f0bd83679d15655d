/*
 * Builds the action that runs when a reel stops, for a game whose visible rows shift with a stage
 * level in the spin response. For each tracked symbol that can still win, it records the reel when
 * the symbol lands in the visible rows. Later reels are queued for acceleration. Anticipator
 * scenes are loaded, attached under the next reel's nodes and revealed with sound. Each branch
 * first waits for the stopped reel to turn or stop, then clears the current scene. Free spins
 * whose event is not "started" return only those waits; other spins follow them with cleanup of
 * the next reel. When nothing can win, only anticipation sounds are stopped.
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
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    internal class Game164NoStbAnticipationProviderWithFsSupport : NoStbAnticipationProviderWithFSSupport
    {
        //---------------------------------------
        public Game164NoStbAnticipationProviderWithFsSupport(ServiceContainer container,
                                                             IHierarchicContentManager anticipationContentManager,
                                                             bool stopPreviousAnticipationSound,
                                                             bool stopSpinSound = true,
                                                             bool skipAcceleration = false,
                                                             Dictionary<int, int> iconMap = null)
            : base(
                container,
                anticipationContentManager,
                stopPreviousAnticipationSound,
                stopSpinSound,
                skipAcceleration,
                iconMap)
        {
        }

        //---------------------------------------
        public override AbstractAction AnticipationAction(int reel)
        {
            // Read once; it supplies the per-symbol minimum counts, the reels each symbol
            // anticipates on and the hold durations used below.
            var config = GetAnticipationConfig();
            // The whole build runs only if at least one symbol can still win from this reel and
            // display is available; otherwise control falls through to the plain sound stop at the
            // end.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Materialised before the loop, which then appends reel numbers to the lists held
                // in _symbols.
                var keySymbols = _symbols
                                .Where(arg => IsWinPossible(arg.Key, reel))
                                .ToList();

                foreach (var symbol in keySymbols)
                {
                    // A reel counts for a symbol only when the symbol sits inside the visible rows
                    // for the current stage.
                    if (IsViewSector(symbol.Key, reel ))
                    {
                        // The reel is stored under the mapped key, which may differ from the key
                        // being iterated, and the Contains check keeps each reel once, so
                        // Value.Count is a count of distinct reels.
                        if (!_symbols[GetMappedKey(symbol.Key)].Contains(reel))
                        {
                            _symbols[GetMappedKey(symbol.Key)].Add(reel);
                        }
                       
                    }
                }
                  

                // Per-symbol bundle of scene, sound and hold steps, keyed by symbol; one entry is
                // picked for the final sequence.
                var symbolsRemoveCurrentAction = new Dictionary<int, AbstractAction>();
                // Starts with a zero-length placeholder so this list is not empty even when no
                // symbol queues a sound stop.
                var storedDurationTempAnticipationResult = new List<AbstractAction> {new EmptyIntervalAction(0)};
                var accelerateAction                     = new List<AbstractAction>();
                var anticipationActions = new List<AbstractAction>();

                var fadeReels = Container.GetService<IFadeReelsProvider>();
                // Every tracked symbol is visited; only symbols with recorded reels that can still
                // win on the next reel get an entry in symbolsRemoveCurrentAction.
                for (int idx = 0; idx < _symbols.Count; idx++)
                {
                    var symbol                 = _symbols.ElementAt(idx);
                    var anticipationActionList = new List<AbstractAction>();
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Each later reel is marked for acceleration at most once per spin through
                        // _acceleratedReels, and only once the symbol has reached its minimum
                        // count and the config lists that reel for it; Array.IndexOf finds the
                        // symbol's row in AnticipationReels.
                        for (int i = reel + 1; i < _reelsEngine.ReelConfig.ReelCount; i++)
                        {
                            if (!_skipAcceleration &&
                                symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key) &&
                                !_acceleratedReels.Contains(i) &&
                                config.AnticipationReels[Array.IndexOf(config.AnticipationIcons, symbol.Key)].
                                       Contains(i) &&
                                !SkipAnticipationOnReels.Contains(reel))
                            {
                                accelerateAction.Add(AccelerateAction(i));
                                _acceleratedReels.Add(i);
                            }
                        }

                        // The last reel has no next reel to anticipate on, so it takes the else
                        // branch, which only waits and clears the scene.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Example: with a minimum of 2 and the symbol recorded on reels 0 and
                            // 1, stopping reel 1 with reel 2 listed for the symbol starts
                            // anticipation on reel 2.
                            if (symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key) &&
                                config.AnticipationReels[Array.IndexOf(config.AnticipationIcons, symbol.Key)].
                                       Contains(reel + 1) &&
                                !SkipAnticipationOnReels.Contains(reel))
                            {
                                // Gate for the whole result: nothing after it runs until this reel
                                // has turned or stopped.
                                anticipationActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                             
                                // Scenes are named by the mapped symbol key; the background scene
                                // is optional and is null-checked before use.
                                var anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", GetMappedKey(symbol.Key))); 
                                var anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", GetMappedKey(symbol.Key))); 
                                // Hidden and inactive until the show step runs, and drawn above
                                // everything else.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {

                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // The scene left on the current reel is removed before the one for
                                // the next reel is shown.
                                anticipationActionList.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));

                                // Target nodes belong to the next reel; their ids combine the
                                // mapped key and reel + 1.
                                var iconNodeAfter = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", GetMappedKey(symbol.Key), reel + 1));
                                var iconBgNodeAfter = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", GetMappedKey(symbol.Key), reel + 1));

                                if (iconNodeAfter != null &&  anticipationScene != null)
                                    iconNodeAfter.AddChild(anticipationScene);


                                // Attaching does not reveal the scene; this step does, and it
                                // sends "anim" only when the state machine has that state.
                                anticipationActionList.Add(new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    if (anticipationScene != null
                                        && anticipationScene.StateMachine != null
                                        && anticipationScene.StateMachine.FindStateById("anim") != null)
                                    {
                                        anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }


                                    anticipationScene.Active = anticipationScene.Visible = true;
                                })));


                                if (anticipationBgScene != null && iconBgNodeAfter != null)
                                {


                                    iconBgNodeAfter.AddChild(anticipationBgScene);

                                    anticipationActionList.Add(new SequenceAction(new FuncIntervalAction(() =>
                                    {
                                        if (anticipationBgScene.StateMachine != null
                                            && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    }
                                    )));
                                }
                                // The next reel accelerates unless acceleration is skipped, in
                                // which case a zero-length action keeps the list shape.
                                var acceleratAtion = _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);
                                anticipationActionList.Add(new SequenceAction(acceleratAtion));
                                anticipationActionList.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                               
                            }
                            else
                            {
                                // Reached when the minimum is not met, the next reel is not listed
                                // or this reel is skipped: every symbol's anticipator sound is
                                // stopped and the current scene cleared.
                                anticipationActionList.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var sym in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(sym.Key, 0).Stop();
                                    }
                                }));

                                anticipationActionList.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                
                            }
                        }
                        else
                        {
                            // On the last reel the symbol only waits and clears its scene once its
                            // minimum count is reached.
                            if (symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key))
                            {
                                anticipationActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                anticipationActionList.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // Adds a hold whose length depends on whether this reel was recorded for
                        // the symbol: ContinueDurationAnticipating if so,
                        // ContinueDurationNotAnticipating if not.
                        if (symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key) &&
                            config.AnticipationReels[Array.IndexOf(config.AnticipationIcons, symbol.Key)].Contains(reel + 1) &&
                            !SkipAnticipationOnReels.Contains(reel))
                        {
                            anticipationActionList.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? config.ContinueDurationAnticipating
                                : config.ContinueDurationNotAnticipating));



                        }

                        symbolsRemoveCurrentAction.Add(symbol.Key, new ParallelAction(anticipationActionList));
                       
                    }
                    else
                    {
                        // Symbols without recorded reels, or with no win left on the next reel,
                        // still wait and clear when they can win here with enough reels, and
                        // always queue a stop of their sound.
                        if (IsWinPossible(symbol.Key, reel)
                            && symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key))
                        {
                            anticipationActions.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                            anticipationActionList.Add(new FuncIntervalAction(() =>
                            {
                                RemoveCurrentScene(symbol.Key, reel);
                            }));
                        }
                        storedDurationTempAnticipationResult.Add(new FuncIntervalAction(() => 
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }));
                    }
                }

                // In free spins other than the one whose event is "started", no cleanup of the
                // next reel is chained; only the wait actions are returned.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse 
                    && _gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                
                {
                    foreach (var symbolIcons in _symbols)
                    {
                        // Matches the first symbol in _symbols order that recorded this reel and
                        // has a bundle; with no match the result is a zero-length action.
                        if (symbolIcons.Value.Contains(reel) && symbolsRemoveCurrentAction.ContainsKey(symbolIcons.Key))
                        {
                            return  new ParallelAction(anticipationActions);
                        }
                    }

                    return new EmptyIntervalAction(0);
                }
                else
                {
                    foreach (var symbolIcons in _symbols)
                    {
                        if (symbolIcons.Value.Contains(reel) && symbolsRemoveCurrentAction.ContainsKey(symbolIcons.Key))
                        {
                            // Wait first, then clear the next reel's anticipations, run the
                            // matched symbol's bundle and the queued sound stops together.
                            return new SequenceAction(new ParallelAction(anticipationActions),
                                                      new ParallelAction(RemoveAnticipations(reel + 1),
                                                                         symbolsRemoveCurrentAction[symbolIcons.Key],
                                                                         new ParallelAction(storedDurationTempAnticipationResult)));
                        }
                    }
                }

                // When no symbol recorded this reel, the first bundle in dictionary order is used,
                // or a zero-length action if there is none.
                return new SequenceAction(new ParallelAction(anticipationActions),
                                          new ParallelAction(RemoveAnticipations(reel + 1),
                                                             new ParallelAction(storedDurationTempAnticipationResult),     
                                                             symbolsRemoveCurrentAction.Any()
                                                                 ? symbolsRemoveCurrentAction.FirstOrDefault().Value
                                                                 : new EmptyIntervalAction(0)));

               

            }

            // No symbol can win from here, so the only work left is silencing every anticipator
            // sound.
            return new FuncIntervalAction(() =>
            {
                foreach (var sym in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(sym.Key, 0).Stop();
                }
            });


        }

        //---------------------------------------
        private bool IsViewSector(int symbol, int reel)
        {
            // The visible window is four rows that move up with the Stage group's CollectCount: 0
            // gives rows 6–9, 1 gives 4–7, 2 gives 2–5, 3 gives 0–3; a null count counts as 0.
            var stageGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");
            // Scans the reel's rows top to bottom for the symbol. With a Stage group it keeps
            // scanning past matches outside the window. Without one, the first match decides, so a
            // symbol in rows 2 and 7 gives false.
            for (int i = 0; i <  _reelsEngine.ReelConfig.LineCount; i++)
            {
                if (_gameStateMachine.CurrentResponse.ViewReels[reel][i] == symbol)
                {
                    if (stageGroup != null)
                    {
                        if ((stageGroup.CollectCount ?? 0) == 0 && i >= 6 && i < 10)
                            return true;
                        if (stageGroup.CollectCount == 1 && i >= 4 && i < 8)
                            return true;
                        if (stageGroup.CollectCount == 2 && i >= 2 && i < 6)
                            return true;
                        if (stageGroup.CollectCount == 3 && i >= 0 && i < 4)
                            return true;
                    }
                    else
                    {
                        if (i > 5 && i < 10)
                            return true;
                        return false;
                    }

                }
            }
            
            return false;
        }

    }


}
