/*
 * Drives per-reel anticipation for a slot game as reels land. For each tracked symbol it records
 * how many copies have landed and on which reels, and decides whether a win can still be reached
 * on the remaining anticipation reels. From that it builds Pulse actions that accelerate later
 * reels, show anticipator scenes under per-reel nodes, play or stop anticipation sounds and hold
 * for configured durations. AnticipationAction is called per reel and runs CheckAnticipation once
 * per tracked symbol, which fills shared lists and a per-symbol dictionary that are then combined
 * into one result. The tallies live in _symbolsInfos, which InitSymbols fills from the base class
 * symbols and ClearSymbols empties, so IsWinPossible gives different answers before and after
 * initialisation.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Toolbar;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.StickyWild;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game168NoStbAnticipationProviderWithFsSupport : NoStbAnticipationProviderWithFSSupport
    {
        /// <summary>
        /// Row count per reel, read once from the engine's reel config. IsWinPossible multiplies it
        /// by the number of remaining anticipation reels to get the most copies that can still
        /// land.
        /// </summary>
        private readonly int _linesCount;

        /// <summary>
        /// Per-symbol tally keyed by the ids from _symbols. Lookups elsewhere go through
        /// GetMappedKey, so a mapped id has to be one of these keys for the lookup to succeed.
        /// </summary>
        private readonly Dictionary<int, AnticipationSymbolInfo> _symbolsInfos =
            new Dictionary<int, AnticipationSymbolInfo>();


        public Game168NoStbAnticipationProviderWithFsSupport(
            ServiceContainer container,
            IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound,
            bool stopSpinSound = true,
            bool skipAcceleration = false,
            Dictionary<int, int> iconMap = null
        ) :
            base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration,
                iconMap)
        {
            var engineProvider = container.GetService<ISlotGameEngineProvider>();
            // The provider's GameEngine must be a ReelsEngine: the as-cast gives null otherwise,
            // and reading ReelConfig then throws.
            var reelsEngine = engineProvider.GameEngine as ReelsEngine;
            _linesCount = (int) reelsEngine.ReelConfig.LineCount;
        }

        protected override void InitSymbols()
        {
            // The base call fills _symbols first, and then one zero-count info is made per key.
            // Dictionary.Add rejects an existing key, so calling this again without ClearSymbols
            // throws.
            base.InitSymbols();

            foreach (var symbolId in _symbols.Keys)
            {
                _symbolsInfos.Add(symbolId, new AnticipationSymbolInfo() {SymbolId = symbolId});
            }
        }

        public override void ClearSymbols()
        {
            // Each tracked symbol's scene is removed by the same id before the tally is emptied,
            // and the base clearing runs last.
            foreach (var symbolInfo in _symbolsInfos)
            {
                RemoveScene(symbolInfo.Key);
            }

            _symbolsInfos.Clear();
            base.ClearSymbols();
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // When no tracked symbol can still win from this reel, or display is unavailable, the
            // result only stops every symbol's anticipation sound, and no counts are updated.
            if (!_symbolsInfos.Any(s => IsWinPossible(s.Key, reel)) || !IsAvailableForDisplay())
            {
                return new FuncIntervalAction(() =>
                {
                    foreach (var symbolInfo in _symbolsInfos.Values)
                    {
                        _reelSoundModel.AnticipatorSound(symbolInfo.SymbolId, 0).Stop("default");
                    }
                }, true);
            }

            var gotWin = _symbolsInfos.Values
                .Where(symbolInfo => IsWinPossible(symbolInfo.SymbolId, reel)).ToList();
            foreach (var symbolnfo in gotWin)
            {
                // Only symbols that can still win are tallied, and each one adds the copies
                // visible on this reel in the current response.
                var anticipationCount = _gameStateMachine.CurrentResponse.ViewReels[reel]
                    .Count(s => s == symbolnfo.SymbolId);
                if (anticipationCount > 0)
                {
                    // Reels.Add returns false when this reel was already recorded, so a repeated
                    // call for the same reel does not count twice. For example, two copies on reel
                    // 1 with Count 1 give Count 3 the first time, and Count stays 3 on a repeat.
                    if (_symbolsInfos[GetMappedKey(symbolnfo.SymbolId)].Reels.Add(reel))
                    {
                        _symbolsInfos[GetMappedKey(symbolnfo.SymbolId)].Count += anticipationCount;
                    }
                }
            }

            // The config is fetched once per call and shared by every symbol check below.
            var currentConfig = GetAnticipationConfig();
            var symbolActions = new Dictionary<int, AbstractAction>();

            // Seeded with a zero-length action, so the acceleration group always has at least one
            // member.
            var accelerateActions = new List<AbstractAction> {new EmptyIntervalAction(0)};
            var iconAnimationActions = new List<AbstractAction>();
            var parasiteActions = new List<AbstractAction>();

            for (var i = 0; i < _symbolsInfos.Count; i++)
            {
                // The three lists and the dictionary are passed positionally. The check appends to
                // the lists and, for a symbol already seen that can still win from the next reel,
                // registers one parallel action under the symbol id.
                CheckAnticipation(
                    reel, _symbolsInfos.ElementAt(i).Value, currentConfig,
                    iconAnimationActions, parasiteActions, symbolActions, accelerateActions
                );
            }

            AbstractAction result;

            // This case is free spins already under way: the response is modular, flagged as free
            // spins, and its event is not "started". No removal or acceleration group is composed
            // here, and the first list runs only when some symbol that landed on this reel got an
            // action.
            if (_gameStateMachine.CurrentResponse is ModularSpinResponse &&
                _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                if (_symbolsInfos.Values.Any(s => s.Reels.Contains(reel) && symbolActions.ContainsKey(s.SymbolId)))
                {
                    result = new ParallelAction(parasiteActions);
                }
                else
                {
                    result = new EmptyIntervalAction(0);
                }
            }
            else
            {
                // The first list runs first. After it, anticipations from the next reel on are
                // removed in parallel with the action of the first symbol that landed on this reel
                // and with the acceleration group.
                if (_symbolsInfos.Values.Any(s => s.Reels.Contains(reel) && symbolActions.ContainsKey(s.SymbolId)))
                {
                    result = new SequenceAction(
                        new ParallelAction(parasiteActions),
                        new ParallelAction(
                            RemoveAnticipations(reel + 1),
                            symbolActions[
                                _symbolsInfos.Values.First(s => s.Reels.Contains(reel) && symbolActions.ContainsKey(s.SymbolId))
                                    .SymbolId],
                            new ParallelAction(accelerateActions)
                        )
                    );
                }
                else
                {
                    // If no landed symbol has an action, the first entry enumerated from
                    // symbolActions is used, or a zero-length action when nothing was registered.
                    result = new SequenceAction(
                        new ParallelAction(parasiteActions),
                        new ParallelAction(
                            RemoveAnticipations(reel + 1),
                            new ParallelAction(accelerateActions),
                            symbolActions.Any() ? symbolActions.FirstOrDefault().Value : new EmptyIntervalAction(0)
                        )
                    );
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one symbol's share of the anticipation for a landed reel. A symbol already seen
        /// that can still win from the next reel gets accelerations for later reels, scene and
        /// sound actions for the next reel when it qualifies, a hold, and an entry in
        /// symbolActions. Any other symbol adds a sound-stop action to soundActions, plus a wait to
        /// iconAnimationActions when it still qualifies on this reel.
        /// </summary>
        private void CheckAnticipation(
            int reel, AnticipationSymbolInfo symbolInfo,
            IAnticipationConfig currentConfig, List<AbstractAction> accelerateActions,
            List<AbstractAction> iconAnimationActions, Dictionary<int, AbstractAction> symbolActions,
            List<AbstractAction> soundActions
        )
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            if (symbolInfo.Count > 0 && IsWinPossible(symbolInfo.SymbolId, reel + 1))
            {
                // A later reel is accelerated only if acceleration isn't skipped, the symbol has
                // reached its minimum count, the reel is one of the symbol's anticipation reels,
                // and the landed reel isn't in SkipAnticipationOnReels. _acceleratedReels keeps a
                // reel from being accelerated twice, across symbols and across later calls while
                // it holds that reel.
                for (var speedReel = reel + 1; speedReel < _reelsEngine.ReelConfig.ReelCount; speedReel++)
                {
                    if (!_skipAcceleration &&
                        symbolInfo.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbolInfo.SymbolId) &&
                        !_acceleratedReels.Contains(speedReel) &&
                        currentConfig.AnticipationReels[
                                Array.IndexOf(currentConfig.AnticipationIcons, symbolInfo.SymbolId)]
                            .Contains(speedReel) && !SkipAnticipationOnReels.Contains(reel))
                    {
                        accelerateActions.Add(AccelerateAction(speedReel));
                        _acceleratedReels.Add(speedReel);
                    }
                }

                // Not the last reel: the next reel shows anticipation only when the count reaches
                // the minimum, the next reel is among the symbol's anticipation reels, and this
                // reel isn't skipped.
                if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                {
                    if (symbolInfo.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbolInfo.SymbolId) &&
                        currentConfig.AnticipationReels[
                                Array.IndexOf(currentConfig.AnticipationIcons, symbolInfo.SymbolId)]
                            .Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel))
                    {
                        // This wait is gated on this reel having changed direction or stopped.
                        iconAnimationActions.Add(
                            new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                          _reelsEngine.IsReelStoped(reel))
                            )
                        );

                        // Scenes are chosen by the mapped symbol id, and the background scene is
                        // optional. Both start hidden and inactive with the highest draw order, so
                        // they render above the reels once shown.
                        var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{GetMappedKey(symbolInfo.SymbolId)}.scene");
                        var anticipationBgScene =
                            _slotContentManager.Load<Node>($"anticipator_bg_{GetMappedKey(symbolInfo.SymbolId)}.scene");

                        anticipationScene.Visible = anticipationScene.Active = false;
                        anticipationScene.DrawOrder = Int32.MaxValue;

                        if (anticipationBgScene != null)
                        {
                            anticipationBgScene.Visible = anticipationBgScene.Active = false;
                            anticipationBgScene.DrawOrder = Int32.MaxValue;
                        }

                        // Clears whatever scene this symbol currently shows for the reel before
                        // the new one appears.
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            RemoveCurrentScene(symbolInfo.SymbolId, reel);
                        }, true));

                        // Target nodes are found by an id built from the mapped symbol id and reel
                        // + 1. If the node is missing, the scene is not attached.
                        var reelNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{GetMappedKey(symbolInfo.SymbolId)}_{reel + 1}");
                        var reelBgNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{GetMappedKey(symbolInfo.SymbolId)}_{reel + 1}");

                        if (reelNode != null && anticipationScene != null)
                        {
                            reelNode.AddChild(anticipationScene);
                        }

                        // When run, the scene's state machine gets an "anim" event only if it has
                        // a state with that id, and the scene is then made visible and active.
                        actions.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                if (anticipationScene != null && anticipationScene.StateMachine != null &&
                                    anticipationScene.StateMachine.FindStateById("anim") != null)
                                {
                                    anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                }

                                anticipationScene.Active = anticipationScene.Visible = true;
                            }, true))
                        );

                        // The background is attached and shown only when both the background scene
                        // and its target node exist.
                        if (anticipationBgScene != null && reelBgNode != null)
                        {
                            reelBgNode.AddChild(anticipationBgScene);
                            actions.Add(new SequenceAction(
                                new FuncIntervalAction(() =>
                                {
                                    if (anticipationBgScene.StateMachine != null &&
                                        anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                    {
                                        anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }

                                    anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                }, true))
                            );
                        }

                        // The next reel is accelerated here too unless acceleration is skipped, in
                        // which case a zero-length action takes its place.
                        var anticipateAction = _skipAcceleration
                            ? new EmptyIntervalAction(0)
                            : AccelerateAction(reel + 1);

                        actions.Add(
                            new SequenceAction(anticipateAction)
                        );

                        // Starts the symbol's anticipation sound in the same parallel group as the
                        // scenes.
                        actions.Add(
                            new SequenceAction(AnticipationSoundAction(symbolInfo.SymbolId, 0))
                        );
                    }
                    else
                    {
                        // The next reel does not qualify, so every tracked symbol's anticipation
                        // sound is stopped and this symbol's scene is removed.
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            foreach (var symbolAnticipationInfo in _symbolsInfos)
                            {
                                _reelSoundModel.AnticipatorSound(symbolAnticipationInfo.Key, 0).Stop("default");
                            }
                        }, true));

                        actions.Add(new FuncIntervalAction(() =>
                        {
                            RemoveCurrentScene(symbolInfo.SymbolId, reel);
                        }, true));
                    }
                }
                else
                {
                    // Last reel: there is no next reel to anticipate, so a symbol at its minimum
                    // only gets the wait and the scene removal.
                    if (symbolInfo.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbolInfo.SymbolId))
                    {
                        iconAnimationActions.Add(
                            new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                          _reelsEngine.IsReelStoped(reel))
                            )
                        );

                        actions.Add(new FuncIntervalAction(() =>
                        {
                            RemoveCurrentScene(symbolInfo.SymbolId, reel);
                        }, true));
                    }
                }

                // Adds a hold after the reel under the same qualifying test as the scenes. Symbols
                // that landed on this reel wait ContinueDurationAnticipating, and the others wait
                // ContinueDurationNotAnticipating.
                if (symbolInfo.Count >= currentConfig.MinIconsForAnticipationForSymbol(symbolInfo.SymbolId) &&
                    currentConfig.AnticipationReels[
                            Array.IndexOf(currentConfig.AnticipationIcons, symbolInfo.SymbolId)]
                        .Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel)
                )
                {
                    actions.Add(new EmptyIntervalAction(
                        symbolInfo.Reels.Contains(reel)
                            ? currentConfig.ContinueDurationAnticipating
                            : currentConfig.ContinueDurationNotAnticipating
                    ));
                }


                // Add throws on a repeated id. Each AnticipationAction call builds a fresh
                // dictionary and checks each symbol once, so ids do not repeat.
                symbolActions.Add(symbolInfo.SymbolId, new ParallelAction(actions));
            }
            else
            {
                // The symbol is unseen or out of reach from the next reel. A wait and a scene
                // removal are added only when it can still win on this reel with its minimum count
                // reached.
                if (IsWinPossible(symbolInfo.SymbolId, reel) && symbolInfo.Count >=
                    currentConfig.MinIconsForAnticipationForSymbol(symbolInfo.SymbolId))
                {
                    iconAnimationActions.Add(
                        new SequenceAction(
                            new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) ||
                                                      _reelsEngine.IsReelStoped(reel))
                        )
                    );

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        RemoveCurrentScene(symbolInfo.SymbolId, reel);
                    }, true));
                }

                // On this branch the sound stop is added to soundActions in every case.
                soundActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelSoundModel.AnticipatorSound(symbolInfo.SymbolId, 0)
                            .Stop("default");
                    }
                    , true));
            }
        }

        /// <summary>
        /// The mapped id's anticipation reels from this reel onward, times the row count, give the
        /// most copies that can still land; the mapped id must be listed in AnticipationIcons for
        /// the lookup. Once the tally exists, the copies still needed (the win minimum minus the
        /// count) must not exceed that. For example, minimum 3, count 1, two reels left and 3 rows
        /// give 2 ≤ 6, so the result is true.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var currentConfig = GetAnticipationConfig();

            var reelsList =
                currentConfig.AnticipationReels[currentConfig.AnticipationIcons.ToList().IndexOf(GetMappedKey(symbolId))].Count(r => r >= reel);
            var possibleCount = reelsList * _linesCount;

            // Before InitSymbols fills the tally nothing has been counted, so the full win minimum
            // is compared instead.
            if (_symbolsInfos.Any())
            {
                var countToWin = currentConfig.MinIconsForWinForIcon(GetMappedKey(symbolId)) -
                                 _symbolsInfos[GetMappedKey(symbolId)].Count;
                return countToWin <= possibleCount;
            }

            return possibleCount >= currentConfig.MinIconsForWinForIcon(GetMappedKey(symbolId));
        }

        /// <summary>
        /// Count sums the copies landed so far, and Reels records which reels have been counted, so
        /// each reel adds only once.
        /// </summary>
        private class AnticipationSymbolInfo
        {
            public int SymbolId;
            public int Count = 0;
            public readonly HashSet<int> Reels = new HashSet<int>();
        }
    }
}
