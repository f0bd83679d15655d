/*
 * Builds the anticipation effects that follow each reel stop in Game159: acceleration of later
 * reels, anticipator scenes and sounds, and their removal. AnticipationAction records the reels on
 * which each possibly winning symbol appeared in the inherited _symbols map. It then composes
 * waits, scene activations and sound stops into one action for that reel. The threshold checks add
 * the scatter icons found on the base top reel through the slot API, via GetTopReelSymbolCount or
 * IsWinPossible. IsCollapseWinPossible makes a similar count across the view reels, the collapse
 * refills and the top reel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine;
using ReelEngine.Actions;
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Actions.Interval;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse.Events;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    internal class Game159NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProviderWithFSSupport
    {
        private IGame159SlotAPI _slotApi;
        /// <summary>
        /// Icon ids counted as scatters when counting the top reel, the view reels and the collapse
        /// refills.
        /// </summary>
        private List<int> _scatterIds = new List<int> { 1, 16, 31, 46, 61, 76 };
        public Game159NoStbAnticipationProviderWithFSSupport(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
        {
            _slotApi = container.GetService<IGame159SlotAPI>();
        }

        /// <summary>
        /// Runs for one stopped reel and updates the shared _symbols and _acceleratedReels while
        /// building the action, so later calls see the reels and accelerations recorded by earlier
        /// ones.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            var animationParams = GetAnticipationConfig();
            // Effects are built only when some symbol can still win from this reel and display is
            // allowed; otherwise the fallback at the end just stops every anticipator sound.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                var possibleWins = _symbols.Where(arg => IsWinPossible(arg.Key, reel)).ToList();

                foreach (var possibleWin in possibleWins)
                {
                    // Records this reel for each possibly winning symbol visible on it, under the
                    // key from GetMappedKey; the Contains check keeps a reel from being listed
                    // twice if the method runs again for it.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(possibleWin.Key))
                    {
                        if (!_symbols[GetMappedKey(possibleWin.Key)].Contains(reel))
                        {
                            _symbols[GetMappedKey(possibleWin.Key)].Add(reel);
                        }
                    }
                }
                
                var effectsControllingChain = new Dictionary<int, AbstractAction>();
                // Starts with a zero-length action so the list is never empty when it is wrapped
                // in a ParallelAction.
                var finalSoundChain = new List<AbstractAction>()
                {
                    new EmptyIntervalAction(0)
                };

                var soundChain = new List<AbstractAction>();
                var effectsChain = new List<AbstractAction>();
                var reelFadingProvider = Container.GetService<IFadeReelsProvider>();

                for (var i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);

                    var symbolEffectChain = new List<AbstractAction>();

                    // Effects are built only for a symbol already recorded on some reel that can
                    // still win counting from the next reel.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Accelerates each later reel listed for this symbol once its recorded
                        // reels plus the top reel scatters reach the anticipation minimum; e.g.
                        // with a minimum of 3, two recorded reels plus one scatter on the top reel
                        // qualify. _acceleratedReels keeps a reel from being accelerated twice,
                        // also across symbols.
                        for (var j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            if (!_skipAcceleration &&
                                symbol.Value.Count + GetTopReelSymbolCount() >=
                                animationParams.MinIconsForAnticipationForSymbol(symbol.Key) &&
                                !_acceleratedReels.Contains(j) &&
                                animationParams
                                    .AnticipationReels[
                                        Array.IndexOf(animationParams.AnticipationIcons, symbol.Key)]
                                    .Contains(j) && !SkipAnticipationOnReels.Contains(reel))
                            {
                                soundChain.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }

                        // Not the last reel: anticipation is shown on the next reel only if that
                        // reel is in the symbol's anticipation list and this reel is not in
                        // SkipAnticipationOnReels.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (symbol.Value.Count + GetTopReelSymbolCount() >=
                                animationParams.MinIconsForAnticipationForSymbol(symbol.Key) && animationParams
                                    .AnticipationReels[
                                        Array.IndexOf(animationParams.AnticipationIcons, symbol.Key)]
                                    .Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel))
                            {
                                // The effects wait until this reel has changed direction or
                                // stopped.
                                effectsChain.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                // Scene files are looked up by mapped key; both start hidden, with
                                // the largest draw order so they draw above other nodes once
                                // shown.
                                var anticipationScene = _slotContentManager.Load<Pulse.Scene.Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Pulse.Scene.Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = Int32.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = Int32.MaxValue;
                                }

                                symbolEffectChain.Add(new FuncIntervalAction(() =>
                                {
                                    // Clears whatever anticipation scene is current for this
                                    // symbol and reel before the new one is shown.
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));

                                // Holder nodes are named for the next reel, reel + 1, where the
                                // anticipation plays.
                                var anticipationNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{GetMappedKey(symbol.Key)}_{reel + 1}");
                                var anticipationBgNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{GetMappedKey(symbol.Key)}_{reel + 1}");
                                if (anticipationNode != null && anticipationScene != null)
                                {
                                    anticipationNode.AddChild(anticipationScene);
                                }

                                symbolEffectChain.Add(
                                    new SequenceAction(new FuncIntervalAction(() =>
                                    {
                                        // The anim event is sent only when the scene's state
                                        // machine has that state; the scene is made active and
                                        // visible either way.
                                        if (anticipationScene != null && anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)));

                                if (anticipationBgScene != null && anticipationBgNode != null)
                                {
                                    anticipationBgNode.AddChild(anticipationBgScene);
                                    symbolEffectChain.Add(
                                        new SequenceAction(new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }
                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)));
                                }

                                // With _skipAcceleration the next reel is not accelerated here,
                                // and a zero-length action takes its place.
                                AbstractIntervalAction animationAction = _skipAcceleration
                                    ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);
                                symbolEffectChain.Add(new SequenceAction(animationAction));

                                symbolEffectChain.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // The next reel will not anticipate: stop the anticipator sound of
                                // every symbol, not only this one, and remove this symbol's scene.
                                symbolEffectChain.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                                    }
                                }, true));

                                symbolEffectChain.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }
                        else
                        {
                            // Last reel: with no next reel to anticipate, meeting the threshold
                            // only adds the wait for this reel and the removal of the scene.
                            if (symbol.Value.Count + GetTopReelSymbolCount() >=
                                animationParams
                                    .MinIconsForAnticipationForSymbol(symbol.Key))
                            {
                                effectsChain.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                symbolEffectChain.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }

                        // Hold time before the chain ends: ContinueDurationAnticipating if this
                        // reel itself showed the symbol, ContinueDurationNotAnticipating
                        // otherwise.
                        if (symbol.Value.Count + GetTopReelSymbolCount() >=
                            animationParams.MinIconsForAnticipationForSymbol(symbol.Key) && animationParams
                                .AnticipationReels[
                                    Array.IndexOf(animationParams.AnticipationIcons, symbol.Key)].Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel))
                        {
                            symbolEffectChain.Add(
                                new EmptyIntervalAction(symbol.Value.Contains(reel)
                                    ? animationParams.ContinueDurationAnticipating
                                    : animationParams.ContinueDurationNotAnticipating));
                        }

                        // The symbol's steps are gathered into one ParallelAction, stored under
                        // its key for the choice of chain below.
                        effectsControllingChain.Add(symbol.Key, new ParallelAction(symbolEffectChain));

                       
                    }
                    else
                    {
                        // A symbol with no recorded reel, or no win possible from the next reel:
                        // if it can still win on this reel, wait and then remove its scene. Its
                        // anticipator sound is stopped in the final step either way.
                        if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count + GetTopReelSymbolCount() >=
                            animationParams
                                .MinIconsForAnticipationForSymbol(symbol.Key))
                        {
                            effectsChain.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                            symbolEffectChain.Add(new FuncIntervalAction(() =>
                            {
                                RemoveCurrentScene(symbol.Key, reel);
                            }, true));
                        }

                        finalSoundChain.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }, true));
                    }
                }


                // In a modular free-spins response whose free-spins event is not "started", only
                // the waits are returned, and only when this reel holds a symbol with a chain; no
                // removal, effects or sound stops are added.
                if (_gameStateMachine.CurrentResponse is ReelEngine.NetAPI.ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var s in _symbols)
                    {
                        if (s.Value.Contains(reel) && effectsControllingChain.ContainsKey(s.Key))
                        {
                            return new ParallelAction(effectsChain);
                        }
                    }
                    return new EmptyIntervalAction(0);
                }
                else
                {
                    foreach (var s in _symbols)
                    {
                        if (s.Value.Contains(reel) && effectsControllingChain.ContainsKey(s.Key))
                        {
                            // The first symbol found on this reel that has a chain is used: after
                            // the waits, anticipations from the next reel on are removed while
                            // that chain and the final sound stops run.
                            return new SequenceAction(new ParallelAction(effectsChain), new ParallelAction(RemoveAnticipations(reel + 1), effectsControllingChain[s.Key], new ParallelAction(finalSoundChain)));
                        }
                    }
                    // When no symbol on this reel has a chain, the first chain built in _symbols
                    // order is used, or a zero-length action if none was built.
                    return new SequenceAction(new ParallelAction(effectsChain), new ParallelAction(RemoveAnticipations(reel + 1), new ParallelAction(finalSoundChain), effectsControllingChain.Any() ? effectsControllingChain.FirstOrDefault().Value : new EmptyIntervalAction(0)));
                }           
            }

            // Fallback: stop every symbol's anticipator sound and add no effects.
            return new FuncIntervalAction(() =>
            {
                foreach (var s in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                }
            }, true);
        }

        /// <summary>
        /// Zero when the slot API reports no base top reel; otherwise the number of its icons whose
        /// value is in _scatterIds. The same count is added for every symbol checked, not only for
        /// scatter ids.
        /// </summary>
        protected int GetTopReelSymbolCount()
        {
            int symbolCount = 0;
            var topReelInfo = _slotApi.GetBaseTopReelInfo();
            if (topReelInfo != null)
            {
                var iconsCount = topReelInfo.IconIds.Count(i => _scatterIds.Contains(i.Value));
                symbolCount += iconsCount;
            }
            return symbolCount;
        }

        /// <summary>
        /// Counts the symbol's anticipation reels at or after the given reel, adds the top reel
        /// scatters to the reels recorded for the symbol, and checks whether the remaining reels
        /// can cover the shortfall. For example, with a win minimum of 3, one recorded reel and one
        /// top reel scatter make 2, so one remaining anticipation reel is enough.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var animationParams = GetAnticipationConfig();
            var reelsRest = animationParams
                .AnticipationReels[
                    animationParams.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            int symbolCount = _symbols[symbolId].Count;
            var topReelInfo = _slotApi.GetBaseTopReelInfo();
            if (topReelInfo != null)
            {
                var iconsCount = topReelInfo.IconIds.Count(i => _scatterIds.Contains(i.Value));
                symbolCount += iconsCount;
            }

            // With an empty _symbols the remaining reels alone must reach the win minimum;
            // otherwise the minimum less the current count must not exceed them.
            return !_symbols.Any() && reelsRest >= animationParams.MinIconsForWinForIcon(symbolId) || _symbols.Any() && animationParams.MinIconsForWinForIcon(symbolId) - symbolCount <= reelsRest;
        }

        /// <summary>
        /// Sums scatter ids over the current view reels, the new reels of the first
        /// CollapsingCounter collapse groups and the top reel, then compares the total with the
        /// anticipation minimum set for symbol id 1. For example, 2 on the view, 1 from a refill
        /// and 0 on the top reel give 3, which meets a minimum of 3.
        /// </summary>
        public bool IsCollapseWinPossible()
        {
            var animationParams = GetAnticipationConfig();
            var collapseGroup = _gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalCollapsingSpecGroup;
            var amunt = 0;
            foreach (var reel in _gameStateMachine.CurrentResponse.ViewReels)
            {
                amunt += reel.Count(i => _scatterIds.Contains(i));
            }

            for (var i = 0; i < collapseGroup.CollapsingCounter; i++)
            {
                amunt += collapseGroup.Groups[i].NewReels.Count(it => _scatterIds.Contains(it));
            }

            var topReelInfo = _slotApi.GetBaseTopReelInfo();
            if (topReelInfo != null)
            {
                var iconsCount = topReelInfo.IconIds.Count(i => _scatterIds.Contains(i.Value));
                amunt += iconsCount;
            }

            var isPossible = amunt >= animationParams.MinIconsForAnticipationForSymbol(1);

            return isPossible;
        }
    }
}
