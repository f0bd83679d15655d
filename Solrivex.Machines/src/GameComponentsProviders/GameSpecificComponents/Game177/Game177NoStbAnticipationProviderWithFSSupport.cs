/*
 * Builds the reel anticipation sequence for each reel: highlight scenes, acceleration of the
 * following reels, sounds and hold time. It uses the inherited _symbols map, which holds symbol
 * key to a list of reel indices, and grows it on each AnticipationAction call as matching icons
 * land. The map and _acceleratedReels persist across calls, so earlier calls affect later ones.
 * For each tracked symbol it builds a "show" action and a "remove" wait action. It then returns
 * the pair for the first symbol whose anticipation reels include the next reel. IsWinPossible
 * splits symbol 1, checked by the scatter rule, from all others, checked by the prize rule, which
 * counts block icons in the visible window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game177
{
    internal class Game177NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProviderWithFSSupport
    {
        public Game177NoStbAnticipationProviderWithFSSupport(
            ServiceContainer container,
            IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound,
            bool stopSpinSound = true,
            bool skipAcceleration = false,
            Dictionary<int, int> iconMap = null
        ) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
        {
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            var anticipationConfig = GetAnticipationConfig();

            // Anticipation runs only if at least one tracked symbol can still win from this reel
            // and the display is available. Otherwise the method only stops the anticipator
            // sounds.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                var symbols = _symbols.Where(arg => IsWinPossible(arg.Key, reel)).ToList();

                // For each candidate symbol shown on this reel, the reel index is appended once
                // per occurrence to its mapped entry. Two copies on reel 2 add 2 and 2, so the
                // list Count is an icon count, not a reel count.
                foreach (var symbolId in symbols.Where(symbolId => _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId.Key)))
                    for (var i = 0; i < _gameStateMachine.CurrentResponse.ViewReels[reel].Count(i => i == symbolId.Key); i++)
                        _symbols[GetMappedKey(symbolId.Key)].Add(reel);

                var symbolVsScene = new Dictionary<int, AbstractAction>();
                // Seeded with a zero-length pause so the list is never empty.
                var parallelActions = new List<AbstractAction>
                    {
                        new EmptyIntervalAction(0)
                    };
                var checkRestoreReels = new List<AbstractAction>();
                var removeAnticipationReels = new List<AbstractAction>();
                var symbolVsRemoveScene = new Dictionary<int, AbstractAction>();

                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

                var i1 = 0;
                while (i1 < _symbols.Count)
                {
                    // Picks the entry at position i1 in the dictionary's enumeration order.
                    var symbol = _symbols.First(s => s.Key == _symbols.ElementAt(i1).Key);

                    List<AbstractAction> actions = new List<AbstractAction>();

                    // The symbol has landed at least once and can still win on the next reel.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        //accelerate reels with win from scatter to next reels
                        for (var r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            // Each later reel in this symbol's anticipation reel list is
                            // accelerated once, when the minimum icon count is met.
                            // _acceleratedReels prevents a second acceleration across symbols and
                            // calls. The skip check uses the current reel, not r.
                            if (!_skipAcceleration)
                                if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key) && !_acceleratedReels.Contains(r))
                                    if (anticipationConfig.AnticipationReels[Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                                        if (!SkipAnticipationOnReels.Contains(reel))
                                        {
                                            checkRestoreReels.Add(AccelerateAction(r));
                                            _acceleratedReels.Add(r);
                                        }
                        }

                        // Applies only to reels before the last one, since the highlight targets
                        // reel + 1.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key)
                                && anticipationConfig.AnticipationReels[Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1)
                                && !SkipAnticipationOnReels.Contains(reel))
                            {
                                // Wait condition: this reel has changed direction or stopped.
                                removeAnticipationReels.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                // Scene names come from the mapped key, so mapped key 3 loads
                                // "anticipator_3.scene" and "anticipator_bg_3.scene".
                                var anticipationScene = _slotContentManager.Load<Pulse.Scene.Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Pulse.Scene.Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");

                                // Scenes start hidden and inactive and at the highest draw order.
                                // The actions below reveal them.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Any scene already shown for this symbol on this reel is cleared
                                // first.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));

                                // Anchor nodes belong to the next reel. Mapped key 3 on reel 1
                                // looks up "anticipation_3_2" and "anticipation_bg_3_2".
                                var node1 = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>($"anticipation_{GetMappedKey(symbol.Key)}_{reel + 1}");
                                var node2 = _gameResourceProvider.SlotNode.FindById<Pulse.Scene.Node>($"anticipation_bg_{GetMappedKey(symbol.Key)}_{reel + 1}");

                                if (node1 != null && anticipationScene != null)
                                    node1.AddChild(anticipationScene);

                                // Sends the "anim" event only when the scene's state machine
                                // defines that state, then makes the scene visible and active.
                                actions.Add(new SequenceAction(
                                    new FuncIntervalAction(() =>
                                    {
                                        if (anticipationScene != null && anticipationScene.StateMachine != null)
                                            if (anticipationScene.StateMachine.FindStateById("anim") != null)
                                                anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)
                                ));

                                // The background is attached and shown only when both its scene
                                // and its anchor node exist.
                                if (anticipationBgScene != null && node2 != null)
                                {
                                    node2.AddChild(anticipationBgScene);
                                    actions.Add(new SequenceAction(
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null)
                                                if (anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                                    anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)
                                    ));
                                }

                                // When acceleration is skipped, a zero-length pause takes the
                                // place of accelerating the next reel.
                                var retriggerScatterAction = _skipAcceleration ? (AbstractAction)new EmptyIntervalAction(0) : AccelerateAction(reel + 1);

                                actions.Add(new SequenceAction(retriggerScatterAction));
                                actions.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // Next reel is not anticipated for this symbol: every tracked
                                // symbol's anticipator sound is stopped, and this symbol's scene
                                // is removed.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var anticipatedSymbol in _symbols)
                                        _reelSoundModel.AnticipatorSound(GetMappedKey(anticipatedSymbol.Key), 0).Stop();
                                }, true));
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }
                        else
                        {
                            // On the last reel nothing new is shown. The current scene is only
                            // removed once the icon minimum was reached.
                            if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key))
                            {
                                removeAnticipationReels.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }, true));
                            }
                        }

                        if (symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key))
                            if (anticipationConfig.AnticipationReels[Array.IndexOf(anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                                if (!SkipAnticipationOnReels.Contains(reel))
                                {
                                    // The hold time is the configured continue duration for symbol
                                    // 1 and a fixed 2600 for every other symbol. The hold keeps
                                    // the parallel group alive for that long.
                                    var duration = symbol.Key == 1 ? anticipationConfig.ContinueDurationAnticipating : 2600;
                                    actions.Add(new EmptyIntervalAction(duration));
                                }

                        // All show steps for the symbol run in parallel, keyed by the unmapped
                        // symbol key.
                        symbolVsScene.Add(symbol.Key, new ParallelAction(actions));
                    }
                    else
                    {
                        //remove scene if scatter wasn't appear on next reels
                        if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= anticipationConfig.MinIconsForAnticipationForSymbol(symbol.Key))
                        {
                            removeAnticipationReels.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                RemoveCurrentScene(symbol.Key, reel);
                            }, true));
                        }
                        // This symbol's anticipator sound is stopped together with the rest of the
                        // group.
                        parallelActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }, true));
                    }

                    symbolVsRemoveScene.Add(symbol.Key, new ParallelAction(removeAnticipationReels));
                    i1++;
                }

                // During free spins other than the starting spin of a ModularSpinResponse, only a
                // removal wait is returned. It belongs to the first symbol already recorded on
                // this reel that also has a show action. If there is none, an empty pause is
                // returned.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    foreach (var symbolId in _symbols)
                    {
                        if (_symbols.First(s => s.Key == symbolId.Key).Value.Contains(reel) && symbolVsScene.ContainsKey(GetMappedKey(symbolId.Key)))
                        {
                            return symbolVsRemoveScene[symbolId.Key];
                        }
                    }
                    return new EmptyIntervalAction(0);
                }
                // Otherwise, the remove wait of the first symbol anticipated on reel + 1 runs
                // first. After it, three things run in parallel: RemoveAnticipations for reel + 1,
                // the sound-stopping group and that symbol's show action. A zero pause replaces
                // any part with no match.
                return new SequenceAction(
                symbolVsRemoveScene.Any(s => _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(s.Key)].Contains(reel + 1)) ? symbolVsRemoveScene.FirstOrDefault(s => _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(s.Key)].Contains(reel + 1)).Value : new EmptyIntervalAction(0),
                new ParallelAction(
                RemoveAnticipations(reel + 1),
                new ParallelAction(parallelActions),
                symbolVsScene.Any(s => _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(s.Key)].Contains(reel + 1)) ? symbolVsScene.FirstOrDefault(s => _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(s.Key)].Contains(reel + 1)).Value : new EmptyIntervalAction(0)
                )
            );
            }
            return new FuncIntervalAction(() =>
            {
                foreach (var symbol in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                }
            }, true);
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // Symbol 1 uses the scatter rule. Every other symbol uses the prize rule.
            return symbolId == 1 ? IsWinPossibleScatter(symbolId, reel) : IsWinPossiblePrize(symbolId, reel);
        }

        private bool IsWinPossibleScatter(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            // Counts the anticipation reels at or after this reel. With reels {0,1,2,3,4} and reel
            // 2 this gives 3.
            var possibleWinLineRows = anticipationConfig.AnticipationReels[anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // With nothing tracked yet, a win is possible if enough reels remain for the full
            // minimum. Otherwise the icons still needed must fit in the remaining reels. With a
            // minimum of 3, 1 icon seen and 2 reels left, 3 - 1 = 2 ≤ 2 gives true.
            return !_symbols.Any() && possibleWinLineRows >= anticipationConfig.MinIconsForWinForIcon(symbolId)
                   || _symbols.Any() && !(anticipationConfig.MinIconsForWinForIcon(symbolId) - _symbols[symbolId].Count > possibleWinLineRows);
        }

        private bool IsWinPossiblePrize(int symbolId, int reel)
        {
            // Prize wins are never possible past reel index 4.
            if (reel > 4)
                return false;

            var anticipationConfig = GetAnticipationConfig();
            var possibleWinLineRows = anticipationConfig.AnticipationReels[anticipationConfig.AnticipationIcons.ToList().IndexOf(GetMappedKey(symbolId))].Count(r => r >= reel);

            var blocksCount = 0;

            // Counts visible cells with ids 20 through 25 in rows 0 to 2 of reels 0 through reel.
            // Each view reel must therefore have at least three rows.
            for (int i = 0; i <= reel; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[i][j] > 19 && _gameStateMachine.CurrentResponse.ViewReels[i][j] < 26)
                    {
                        blocksCount++;
                    }
                }
            }

            // With a minimum of 6, 4 blocks counted and 3 reels left, 6 - 4 = 2 ≤ 3 gives true.
            return anticipationConfig.MinIconsForWinForIcon(GetMappedKey(symbolId)) - blocksCount <= possibleWinLineRows;
        }
    }
}
