/*
 * Builds the per-reel anticipation effect for a slot game. As each reel stops, AnticipationAction
 * records which tracked symbols show in that reel's visible rows. It then returns an action that
 * waits for the reel to stop or turn, removes earlier anticipations and, where a symbol is near a
 * win, shows its anticipator scenes on the next reel, accelerates that reel and plays a sound.
 * IsWinPossible and IsWinPossibleOnReel judge whether a win is still reachable from the remaining
 * reels, using the thresholds from GetMinIconsForWin and GetMinAnticipationIcons. Symbol 21
 * combines symbols 1 and 2. The _symbols map of symbol to reels is state that each call adds to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game66;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ModularSpinResponse = ReelEngine.NetAPI.ModularSpinResponse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    class Game124NoStbAnticipationProvider : NoStbAnticipationProvider
    {
        public Game124NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration)
        {
        }

        /// <summary>
        /// Called with the index of the stopping reel; everything built here concerns that reel and
        /// reel + 1.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            // If no tracked symbol can still win from this reel, or display isn't available, the
            // else branch just stops every anticipator sound.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (var anticipationIcon in _anticipationConfig.AnticipationIcons)
                {

                    // Icon 21 has no symbol of its own on the reels: a reel counts for it when its
                    // visible rows hold symbol 1 or symbol 2.
                    if (anticipationIcon == 21)
                    {
                        // GetRange(0, LineCount) limits the check to the visible rows, so entries
                        // past LineCount in ViewReels are ignored.
                        if (_gameStateMachine.CurrentResponse.ViewReels[reel].GetRange(0, (int) _reelsEngine.ReelConfig.LineCount)
                            .Contains(1))
                        {
                            _symbols[21].Add(reel);
                        }

                        if (_gameStateMachine.CurrentResponse.ViewReels[reel].GetRange(0, (int) _reelsEngine.ReelConfig.LineCount)
                            .Contains(2))
                        {
                            _symbols[21].Add(reel);
                        }
                    }
                    else
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[reel].GetRange(0, (int) _reelsEngine.ReelConfig.LineCount)
                            .Contains(anticipationIcon))
                        {
                            _symbols[anticipationIcon].Add(reel);
                        }
                    }
                }


                // actions holds at most one start action per symbol key. sequenceList collects
                // sound stops for symbols that no longer qualify. It starts with an empty action,
                // so the ParallelAction built from it is never empty.
                var actions = new Dictionary<int, AbstractAction>();
                var sequenceList = new List<AbstractAction>()
                {
                    new EmptyIntervalAction()
                };

                var parallelEnd = new List<AbstractAction>();
                var stopAnticipationInReelDirection = new List<AbstractAction>();
                var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                for (var i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var startAnticipationList = new List<AbstractAction>();
                    // The anticipation threshold sits below the win threshold. For example, symbol
                    // 1 in the base game shows anticipation at 2 of the 3 needed, and symbol 21
                    // shows it at 4 of 6.
                    var minIconsShowAnticipation = GetMinAnticipationIcons(symbol.Key);
                    // IsWinPossibleOnReel is asked about reel + 1, the next reel to stop.
                    if (symbol.Value.Count > 0 && IsWinPossibleOnReel(symbol.Key, reel + 1))
                    {
                        // Each later reel listed for this symbol is queued for acceleration once;
                        // _acceleratedReels records it so later calls skip it.
                        for (var r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++)
                        {
                            // AnticipationReels is indexed by the symbol's position in
                            // AnticipationIcons, so both arrays must list symbols in the same
                            // order.
                            if (!_skipAcceleration && (symbol.Value.Count >= minIconsShowAnticipation) && !_acceleratedReels.Contains(r) && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(r))
                            {
                                parallelEnd.Add(new LazyAction(() => AccelerateAction(r)));
                                _acceleratedReels.Add(r);
                            }
                        }

                        // The last reel has no next reel to anticipate, so it falls to the else
                        // branch, which waits for the reel and clears its scene.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Anticipation shows on reel + 1 only when the symbol has reached its
                            // threshold and reel + 1 is one of its configured anticipation reels.
                            if (symbol.Value.Count >= minIconsShowAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // Holds the returned sequence until the current reel changes
                                // direction or stops, so the effect begins after the reel settles.
                                stopAnticipationInReelDirection.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                // Scenes are loaded hidden and inactive with the top draw order,
                                // and only the start actions below make them visible.
                                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
                                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = int.MaxValue;
                                // The Id joins symbol and reel, for example "21=2" for symbol 21
                                // on reel 2.
                                anticipationScene.Id = symbol.Key + "=" + reel;
                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = int.MaxValue;
                                }

                                // Removing the scene for this symbol and reel is the first entry
                                // in the start list.
                                startAnticipationList.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                                // Placeholders are looked up by symbol and reel + 1, the reel that
                                // shows the effect; a missing placeholder or scene skips the
                                // attach without an error.
                                var placeholder = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                                var bonusPlaceholder = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");
                                startAnticipationList.Add(new FuncIntervalAction(() =>
                                {
                                    if (placeholder != null && anticipationScene != null)
                                    {
                                        placeholder.AddChild(anticipationScene);
                                    }
                                }, true));
                                startAnticipationList.Add(new SequenceAction(new AbstractAction[]
                                {
                                    new FuncIntervalAction(() =>
                                    {
                                        // The "anim" event is sent only when the scene's state
                                        // machine has an anim state; the scene becomes visible
                                        // either way.
                                        if (anticipationScene != null && anticipationScene.StateMachine != null && anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    }, true)
                                }));

                                if (anticipationBgScene != null && bonusPlaceholder != null)
                                {
                                    // Unlike the foreground scene, the background scene is
                                    // attached while the action is being built. It stays hidden
                                    // until its action runs.
                                    bonusPlaceholder.AddChild(anticipationBgScene);
                                    startAnticipationList.Add(new SequenceAction(new AbstractAction[]
                                    {
                                        new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }

                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        }, true)
                                    }));
                                }

                                // With _skipAcceleration set, the next reel keeps its speed and an
                                // empty action takes the slot.
                                AbstractIntervalAction accelerateReel = _skipAcceleration ? new EmptyIntervalAction() : AccelerateAction(reel + 1);
                                startAnticipationList.Add(new SequenceAction(new AbstractAction[]
                                {
                                    accelerateReel
                                }));

                                startAnticipationList.Add(new SequenceAction(new AbstractAction[]
                                {
                                    AnticipationSoundAction(symbol.Key, 0)
                                }));
                            }
                            else
                            {
                                // When below the threshold, or when reel + 1 isn't an anticipation
                                // reel, all anticipator sounds stop and this symbol's scene for
                                // the reel is removed.
                                startAnticipationList.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                                    }
                                }, true));

                                startAnticipationList.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                            }
                        }
                        else
                        {
                            if (symbol.Value.Count >= minIconsShowAnticipation)
                            {
                                stopAnticipationInReelDirection.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                
                                startAnticipationList.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                            }
                        }

                        if (symbol.Value.Count >= minIconsShowAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        {
                            // Holds the effect for ContinueDurationAnticipating when the symbol
                            // landed on this reel, and for ContinueDurationNotAnticipating
                            // otherwise.
                            startAnticipationList.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        // Only symbols that passed the check on reel + 1 get an entry in actions.
                        actions.Add(symbol.Key, new ParallelAction(startAnticipationList));
                    }
                    else
                    {
                        if (IsWinPossible(symbol.Key, reel))
                        {
                            if (symbol.Value.Count >= minIconsShowAnticipation)
                            {
                                stopAnticipationInReelDirection.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                                startAnticipationList.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                            }

                        }

                        // A symbol that can't win from the next reel only has its anticipator
                        // sound stopped, through sequenceList.
                        sequenceList.Add(new FuncIntervalAction(() =>
                                {
                                     _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                                }, true));
                    }
                }

                // During free spins, except the spin whose FreeSpinsInfo.Event is "started", no
                // effect is started. The result waits for the reel if a symbol with an action
                // landed on it, and is empty otherwise.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
                {
                    foreach (var symbol in _symbols)
                    {
                        if (symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key))
                        {
                            return new ParallelAction(stopAnticipationInReelDirection);
                        }
                    }

                    return new EmptyIntervalAction();
                }
                else
                {
                    foreach (var symbol in _symbols)
                    {
                        var minIconCount = GetMinAnticipationIcons(symbol.Key);
                        // A symbol qualifies here if it landed on this reel, has an action, meets
                        // the config-wide MinIconsForAnticipation and anticipates on reel + 1. Its
                        // action is grouped with RemoveAnticipations and the sound stops, after
                        // the stop-wait.
                        if ((symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key)) && (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1)))
                        {
                            return new SequenceAction(new ParallelAction(stopAnticipationInReelDirection), new ParallelAction(RemoveAnticipations(reel + 1), actions[symbol.Key], new ParallelAction(sequenceList)));
                        }
                    }

                    // Otherwise the first action whose symbol meets MinIconsForAnticipation and
                    // anticipates on reel + 1 is used, falling back to the first entry in actions.
                    // At most one symbol's start action is ever returned.
                    var anticipationAction = actions.Any(symbol => _symbols[symbol.Key].Count >= _anticipationConfig.MinIconsForAnticipation
                                                                   && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                        ? actions.FirstOrDefault(symbol => _symbols[symbol.Key].Count >= _anticipationConfig.MinIconsForAnticipation
                                                           && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1)).Value
                        : actions.FirstOrDefault().Value;

                    // When actions is empty, the result holds only the stop-wait, the removal of
                    // anticipations and the sound stops.
                    return new SequenceAction(
                        new ParallelAction(stopAnticipationInReelDirection), new ParallelAction(RemoveAnticipations(reel + 1), new ParallelAction(sequenceList), actions.Any() ? anticipationAction : new EmptyIntervalAction()));
                }

            }
            else
            {
                // Stops every tracked symbol's anticipator sound when no anticipation applies to
                // this reel.
                return new FuncIntervalAction(() =>
                {
                    foreach (var s in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                    }
                }, true);
            }
        }

        /// <summary>
        /// Returns how many landed symbols a win needs. Symbols 1 and 2 need 3, or 2 during free
        /// spins past the "started" spin. Symbol 3 needs 2, symbol 21 needs 6, and any other symbol
        /// needs 3.
        /// </summary>
        protected int GetMinIconsForWin(int symbolId)
        {
            switch (symbolId)
            {
                case 1:
                    {
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
                        {
                            return 2;
                        }

                        return 3;
                    }
                case 2:
                    {
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
                        {
                            return 2;
                        }

                        return 3;
                    }
                case 3:
                    {
                        return 2;
                    }
                case 21:
                    {
                        return 6;
                    }
            }

            return 3;
        }

        /// <summary>
        /// Returns how many landed symbols trigger the anticipation effect: 2 for symbols 1 and 2
        /// (1 during free spins past the "started" spin), 1 for symbol 3, 4 for symbol 21 and 2
        /// otherwise.
        /// </summary>
        protected int GetMinAnticipationIcons(int symbolId)
        {
            switch (symbolId)
            {
                case 1:
                    {
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
                        {
                            return 1;
                        }

                        return 2;

                    }
                case 2:
                    {
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
                        {
                            return 1;
                        }

                        return 2;
                    }
                case 3:
                    {
                        return 1;
                    }
                case 21:
                    {
                        return 4;
                    }
            }

            return 2;
        }

        /// <summary>
        /// For symbol 21 only, reports whether earlier reels hold at least two of symbol 1 and at
        /// least two of symbol 2, counting every row in ViewReels. Any other symbol gives false.
        /// </summary>
        protected bool IsDoubleAnticipationRequired(int symbolId, int reel)
        {
            if (symbolId == 21)
            {
                // Take(reel) excludes the reel itself; for example, reel 3 counts reels 0, 1 and
                // 2.
                var scattersCount = _gameStateMachine.CurrentResponse.ViewReels.Take(reel).SelectMany(arg => arg).Count(arg => arg == 1);
                var goldenScattersCount = _gameStateMachine.CurrentResponse.ViewReels.Take(reel).SelectMany(arg => arg).Count(arg => arg == 2);
                if (goldenScattersCount >= 2 && scattersCount >= 2)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// AnticipationAction passes reel + 1 here, so for symbol 21 Take covers reels 0 through
        /// the stopping reel, the same reels IsWinPossible counts.
        /// </summary>
        protected bool IsWinPossibleOnReel(int symbolId, int reel)
        {
            // During free spins past the "started" spin, no anticipation is considered, whatever
            // the reels show.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
            {
                return false;
            }

            // countReelsToEnd is the number of the symbol's anticipation reels at or after reel;
            // for example, reels {1,2,3,4} with reel 3 give 2.
            var countReelsToEnd = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            if (symbolId == 21)
            {
                return IsDoubleAnticipationRequired(symbolId, reel);
            }

            if (IsDoubleAnticipationRequired(symbolId, reel))
                return false;

            // With nothing tracked, the remaining reels must cover the whole win threshold;
            // otherwise they must cover what is still missing. Example: symbol 3 needs 2, has 1
            // recorded reel and 2 reels left, so 2 - 1 = 1 <= 2 gives true.
            if ((!_symbols.Any() && countReelsToEnd >= GetMinIconsForWin(symbolId))
                || (_symbols.Any() && GetMinIconsForWin(symbolId) - _symbols[symbolId].Count <= countReelsToEnd))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// AnticipationAction calls this first, for the stopping reel, to decide whether any
        /// anticipation is built at all.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
            {
                return false;
            }

            var countReelsToEnd = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            if (symbolId == 21)
            {
                // Take(reel + 1) includes the stopping reel; both counts must reach 2.
                var scattersCount = _gameStateMachine.CurrentResponse.ViewReels.Take(reel + 1).SelectMany(arg => arg).Count(arg => arg == 1);
                var goldenScattersCount = _gameStateMachine.CurrentResponse.ViewReels.Take(reel + 1).SelectMany(arg => arg).Count(arg => arg == 2);
                if (goldenScattersCount >= 2 && scattersCount >= 2)
                    return true;
                return false;
            }


            // Same reachability rule as IsWinPossibleOnReel, measured from the stopping reel
            // instead of the next one.
            if ((!_symbols.Any() && countReelsToEnd >= GetMinIconsForWin(symbolId))
                || (_symbols.Any() && GetMinIconsForWin(symbolId) - _symbols[symbolId].Count <= countReelsToEnd))
            {
                return true;
            }

            return false;
        }
    }
}
