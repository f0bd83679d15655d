/*
 * Builds the action that runs for a given reel during a spin: it decides whether to show a symbol
 * anticipation effect on the next reel and whether to speed up later reels. AnticipationAction
 * first records in the shared _symbols map (symbol to reels) which reels showed each symbol in the
 * current response. It then builds scene, acceleration, sound and delay steps for each symbol,
 * behind a condition on the current reel's state. IsWildReel, fed by GetSpecialSymbolsByMarker,
 * keeps a reel marked as a wild reel during ongoing free spins out of anticipation and
 * acceleration. In those free spins only the condition steps are returned. Otherwise the condition
 * is followed by removing anticipations from the next reel, running one symbol's steps and
 * stopping sounds.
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
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    /// <summary>
    /// Uses the base provider's state (_symbols, _acceleratedReels, content managers, sound model)
    /// and replaces only how the per-reel anticipation action is assembled.
    /// </summary>
    internal class Game160NoStbAnticipationProviderWithFsSupport : NoStbAnticipationProviderWithFSSupport
    {
        public Game160NoStbAnticipationProviderWithFsSupport(
            ServiceContainer container,
            IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound,
            bool stopSpinSound = true,
            bool skipAcceleration = false,
            Dictionary<int, int> iconMap = null)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound,
                stopSpinSound, skipAcceleration, iconMap)
        {
        }

        /// <summary>
        /// Returns the composed action for the given reel. As a side effect it adds this reel to
        /// symbol hit lists and may accelerate later reels right away, so calling it twice for one
        /// reel accelerates nothing more and adds no duplicate reel entries.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {

            var anticipationesConfig = GetAnticipationConfig();
            AbstractAction action;

            // If no tracked symbol can still win from this reel, or display is not allowed, the
            // else branch only stops every anticipation sound.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                var anticipateSymbols = _symbols.Where(arg => IsWinPossible(arg.Key, reel)).ToList();
                foreach (var symbol in anticipateSymbols)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key))
                    {
                        // The hit is stored under the mapped key, and the contains check keeps
                        // each reel in a list at most once.
                        if (!_symbols[GetMappedKey(symbol.Key)].Contains(reel))
                        {
                            _symbols[GetMappedKey(symbol.Key)].Add(reel);
                        }
                    }
                }

                // Per-symbol step groups are collected here, and one of them is picked when the
                // final action is composed.
                var anticipationWaitActions = new Dictionary<int, AbstractAction>();
                var codeActions = new List<AbstractAction> { };
                // The zero-length action keeps the parallel stop-sound group non-empty when no
                // symbol adds a stop step.
                var stopSoundsActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();


                // Walks all symbols, not just the anticipated ones. Symbols with no hits, or that
                // cannot win from the next reel, fall to the else branch, which only queues their
                // sound stop.
                for (var i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var anticipationActions = new List<AbstractAction>();

                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        for (var j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            // Example: reel 1 is handled, a symbol has 2 hits, its minimum is 2
                            // and its configured reels are {2,3,4}. Reels 2, 3 and 4 are then
                            // accelerated immediately and added to _acceleratedReels, so later
                            // calls skip them. A wild reel is neither accelerated nor recorded.
                            if (!_skipAcceleration && symbol.Value.Count >= anticipationesConfig.MinIconsForAnticipationForSymbol(symbol.Key) &&
                                !_acceleratedReels.Contains(j) &&
                                anticipationesConfig.AnticipationReels[Array.IndexOf(anticipationesConfig.AnticipationIcons, symbol.Key)].Contains(j)
                                && !SkipAnticipationOnReels.Contains(reel))
                            {
                                if (!IsWildReel(j))
                                {
                                    AccelerateAction(j);
                                    _acceleratedReels.Add(j);
                                }
                            }
                        }

                        // There is a next reel to anticipate only when this is not the last reel.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Full anticipation on reel+1 needs four things: enough hits, the next
                            // reel listed for this icon, the current reel not skipped, and the
                            // next reel not a wild reel.
                            if (symbol.Value.Count >= anticipationesConfig.MinIconsForAnticipationForSymbol(symbol.Key) &&
                                anticipationesConfig.AnticipationReels[Array.IndexOf(anticipationesConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1) &&
                                !SkipAnticipationOnReels.Contains(reel) && !IsWildReel(reel + 1))
                            {
                                // This condition on the current reel (direction changed or
                                // stopped) goes into the group that is sequenced ahead of all
                                // anticipation steps.
                                codeActions.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))
                                ));

                                var anticipationScene = _slotContentManager.Load<Node>(
                                    $"anticipator_{GetMappedKey(symbol.Key)}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>(
                                    $"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");

                                // Both scenes stay hidden and inactive until their show step runs.
                                // The maximum draw order puts them above other content.
                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = int.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // The scene currently shown for this symbol is removed before the
                                // new one is shown.
                                anticipationActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));

                                var anticipationRoot = _gameResourceProvider.SlotNode
                                    .FindById<Node>($"anticipation_{GetMappedKey(symbol.Key)}_{(reel + 1)}");
                                var anticipationBgRoot = _gameResourceProvider.SlotNode
                                    .FindById<Node>($"anticipation_bg_{GetMappedKey(symbol.Key)}_{(reel + 1)}");

                                // The scene is attached only when the slot has an anchor node
                                // named for this symbol and the next reel.
                                if (anticipationRoot != null && anticipationScene != null)
                                {
                                    anticipationRoot.AddChild(anticipationScene);
                                }

                                // If the scene has an "anim" state, it is sent that event and then
                                // made visible.
                                anticipationActions.Add(new SequenceAction(
                                    new FuncIntervalAction(() =>
                                    {
                                        if (anticipationScene != null && anticipationScene.StateMachine != null &&
                                            anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)
                                ));

                                if (anticipationBgScene != null && anticipationBgRoot != null)
                                {
                                    anticipationBgRoot.AddChild(anticipationBgScene);
                                    anticipationActions.Add(new SequenceAction(
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null &&
                                                anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(
                                                    new ParamEvent<string>("anim"));
                                            }

                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)
                                    ));
                                }

                                // With acceleration skipped, a zero-length action stands in so the
                                // step list keeps the same shape.
                                var acceleration = _skipAcceleration?new EmptyIntervalAction(0):AccelerateAction(reel + 1);

                                anticipationActions.Add(new SequenceAction(
                                    acceleration
                                ));

                                anticipationActions.Add(new SequenceAction(
                                    AnticipationSoundAction(symbol.Key, 0)
                                ));
                            }
                            else
                            {
                                // When anticipation does not apply to reel+1, the symbol sounds
                                // are stopped and the current scene is removed. If reel+1 is a
                                // wild reel, the stop happens only when reel+1 is 4.
                                anticipationActions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var pair in _symbols)
                                    {
                                        if (!IsWildReel(reel + 1) || (IsWildReel(reel + 1) && reel + 1 == 4))
                                            _reelSoundModel.AnticipatorSound(pair.Key, 0).Stop();
                                    }
                                }));
                                anticipationActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            // On the last reel no scene is shown. If there are enough hits, only
                            // the condition step and the scene removal are added.
                            if (symbol.Value.Count >= anticipationesConfig.MinIconsForAnticipationForSymbol(symbol.Key))
                            {
                                codeActions.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))
                                ));

                                anticipationActions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // This adds a hold after the anticipation steps. The hold is longer or
                        // shorter depending on whether the symbol landed on the current reel.
                        if (symbol.Value.Count >= anticipationesConfig.MinIconsForAnticipationForSymbol(symbol.Key) &&
                            anticipationesConfig.AnticipationReels[Array.IndexOf(anticipationesConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1) &&
                            !SkipAnticipationOnReels.Contains(reel) && !IsWildReel(reel + 1))
                        {
                            anticipationActions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? anticipationesConfig.ContinueDurationAnticipating
                                : anticipationesConfig.ContinueDurationNotAnticipating));
                        }

                        // Dictionary.Add throws on a duplicate key, but _symbols keys are already
                        // unique, so each symbol gets one entry here.
                        anticipationWaitActions.Add(symbol.Key, new ParallelAction(anticipationActions));
                    }
                    else
                    {
                        // A symbol that can win up to this reel but not on the next still adds the
                        // condition step and clears its scene; its sound stop is always queued.
                        if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= anticipationesConfig.MinIconsForAnticipationForSymbol(symbol.Key))
                        {
                            codeActions.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))
                                ));

                            anticipationActions.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
                        }

                        stopSoundsActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }));
                    }
                }

                action = null;
                // During ongoing free spins (not the spin where they started), only the condition
                // group is returned, and only if a symbol that hit this reel has step groups.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse &&
                    _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event!="started")
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && anticipationWaitActions.ContainsKey(symbol.Key))
                        {
                            action = new ParallelAction(codeActions);
                            break;
                        }
                    }

                    if (action == null)
                    {
                        action = new EmptyIntervalAction(0);
                    }
                }
                else
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && anticipationWaitActions.ContainsKey(symbol.Key))
                        {
                            // The first symbol that hit this reel and has step groups decides
                            // which per-symbol steps run alongside removal and the sound stops.
                            action =
                                new SequenceAction(new ParallelAction(codeActions), new ParallelAction(
                                    RemoveAnticipations(reel + 1),
                                    anticipationWaitActions[symbol.Key],
                                    new ParallelAction(stopSoundsActions)));
                            break;
                        }
                    }

                    if (action == null)
                    {
                        // If no symbol hit this reel, the first collected step group is used, or a
                        // zero-length action when none exist.
                        action = new SequenceAction(new ParallelAction(codeActions), new ParallelAction(
                            RemoveAnticipations(reel + 1),
                            new ParallelAction(stopSoundsActions),
                            anticipationWaitActions.Any() ? anticipationWaitActions.FirstOrDefault().Value : new EmptyIntervalAction(0)
                        ));
                    }
                }
            }
            else
            {
                action = new FuncIntervalAction(() =>
                {
                    foreach (var pair in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(pair.Key, 0).Stop();
                    }
                });
            }

            return action;
        }

        /// <summary>
        /// True only during ongoing free spins, when the first "WildReel" special group's
        /// CollectCount equals the reel index. If that group is missing, the null comparison yields
        /// false.
        /// </summary>
        private bool IsWildReel(int reel)
        {
            var wildReelResp = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "WildReel")?.FirstOrDefault();
            if (wildReelResp?.CollectCount == reel && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                return true;
            return false;
        }

        /// <summary>
        /// Filters the response's special symbol groups by exact type. A null response or null
        /// group list gives an empty sequence.
        /// </summary>
        public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarker(ISpinResponse response, string marker)
        {
            return response != null && response.SpecialSymbolGroups != null
                ? response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == marker)
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

    }
}
