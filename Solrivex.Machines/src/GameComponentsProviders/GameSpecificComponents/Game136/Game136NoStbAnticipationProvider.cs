/*
 * Builds the reel anticipation actions for this game. As each reel is processed, it records which
 * anticipation icons landed on it, accelerates later reels, and shows anticipator scenes and
 * sounds for icons that can still reach the required count. Icons 0 and 2 share one tally under
 * key 0 and use a reel check based on Game136HelperComponent.ReelsWithMatchedIcons instead of
 * counting viable reels. During free spins after the starting spin, the required count drops to 3
 * and icons 0 and 2 never anticipate. For modular responses in that phase, only the reel stop
 * checks run, with no visuals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{    
    internal class Game136NoStbAnticipationProvider : NoStbAnticipationProvider
	{
        public Game136NoStbAnticipationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap)
        {
        }

        /// <summary>
        /// Example: with MinIconsForWin 4, a free spin whose FreeSpinsInfo.Event is not "started"
        /// returns 3, while the base game and the starting free spin return 4. The checks below
        /// compare symbol counts against this value minus one.
        /// </summary>
        protected int GetMinIconsForAnticipation()
        {
            var minIconsForAnticipation = _anticipationConfig.MinIconsForWin;
            
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                minIconsForAnticipation = 3;
            }
            return minIconsForAnticipation;
        }

        /// <summary>
        /// Returns the action run for the given reel. If no tracked symbol can still win at this
        /// reel, or display is unavailable, the result only stops every anticipator sound.
        /// Otherwise it tallies the reel, builds interval sets per symbol, and combines the reel
        /// stop checks with the matched symbol's visuals.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            AbstractAction action;

            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                // Each anticipation icon visible on this reel adds the reel to its list once.
                // Icons 0 and 2 both go to key 0, so a reel showing either counts once in the
                // shared tally.
                foreach (var anticipationIcon in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(anticipationIcon))
                    {
                        if (anticipationIcon == 0 || anticipationIcon == 2)
                        {
                            if (!_symbols[0].Contains(reel))
                                _symbols[0].Add(reel);
                        }
                        else
                        {
                            if (!_symbols[anticipationIcon].Contains(reel))
                                _symbols[anticipationIcon].Add(reel);
                        }
                    }
                }
                var parallelIntervals = new Dictionary<int, AbstractAction>();
                var parallelSounds = new List<AbstractAction>()
                    { new EmptyIntervalAction() };
                var accIntervals = new List<AbstractAction>();
                var succeedCondition = new List<AbstractAction>();
                var fadeService = Container.GetService<IFadeReelsProvider>();

                // For each symbol, intervals collects its scene, acceleration, sound and hold
                // steps. Only symbols that have landed and can still win from the next reel get an
                // entry in parallelIntervals.
                for (var i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var intervals = new List<AbstractAction>();
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Accelerates each later reel in this symbol's anticipation reel list once
                        // the symbol is one short of the minimum. _acceleratedReels is kept across
                        // calls, so a reel is not accelerated twice. Example: with a minimum of 3
                        // and the symbol on reels 0 and 1, the count is 2, and 2 >= 2 qualifies.
                        for (int j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            if (!_skipAcceleration &&
                                symbol.Value.Count >= GetMinIconsForAnticipation() - 1 &&
                                !_acceleratedReels.Contains(j) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                                    .Contains(j))
                            {
                                accIntervals.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }

                        // Before the last reel, the next reel decides whether scenes are shown; on
                        // the last reel only the stop check and scene removal remain.
                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // Scenes are shown only when the count threshold holds and the next
                            // reel is one of this symbol's anticipation reels, looked up by the
                            // symbol's position in AnticipationIcons.
                            if (symbol.Value.Count >= GetMinIconsForAnticipation() - 1 &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                // Checks whether this reel has changed direction or stopped. All
                                // such checks run first in the sequence built at the end.
                                succeedCondition.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                // Scene files and slot node ids are chosen by the mapped symbol
                                // key. The background scene is optional and is guarded by the null
                                // checks below.
                                var anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", GetMappedKey(symbol.Key)));

                                var anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", GetMappedKey(symbol.Key)));

                                // Loaded scenes start hidden and inactive and become visible only
                                // when their interval runs. They are given the maximum draw order
                                // value.
                                anticipationScene.Visible = anticipationScene.Active = false;
                                anticipationScene.DrawOrder = Int32.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Visible = anticipationBgScene.Active = false;
                                    anticipationBgScene.DrawOrder = Int32.MaxValue;
                                }

                                // The scene currently shown for this symbol on this reel is
                                // removed before the new one is shown.
                                intervals.Add(new FuncIntervalAction(() =>
                                    {
                                        RemoveCurrentScene(symbol.Key, reel);
                                    }
                                ));

                                // Containers are found in the slot node by names built from the
                                // mapped key and reel + 1, for example anticipation_5_3 for mapped
                                // key 5 at reel 2.
                                var anticipationsData = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", GetMappedKey(symbol.Key), reel + 1));
                                var anticipationsBgData = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", GetMappedKey(symbol.Key), reel + 1));

                                if (anticipationsData != null && anticipationScene != null)
                                {
                                    anticipationsData.AddChild(anticipationScene);
                                }

                                // The anim event is sent only when the scene's state machine
                                // defines that state; the scene is activated either way.
                                intervals.Add(new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    if (anticipationScene != null)
                                    {
                                        if (anticipationScene.StateMachine != null)
                                        {
                                            if (anticipationScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }
                                        }
                                    }
                                    anticipationScene.Active = anticipationScene.Visible = true;
                                })));

                                if (anticipationBgScene != null && anticipationsBgData != null)
                                {
                                    anticipationsBgData.AddChild(anticipationBgScene);

                                    intervals.Add(new SequenceAction(new FuncIntervalAction(() =>
                                    {                                        
                                        if (anticipationBgScene.StateMachine != null)
                                        {
                                            if (anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }
                                        }
                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    })));
                                }

                                // The next reel is accelerated unless _skipAcceleration is set, in
                                // which case an empty action takes its place.
                                var accAction = _skipAcceleration ? new EmptyIntervalAction() : AccelerateAction(reel + 1);
                                intervals.Add(new SequenceAction(accAction));

                                intervals.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));

                            }
                            else
                            {
                                // When the next reel cannot continue the anticipation, all
                                // anticipator sounds are stopped and this symbol's scene is
                                // removed.
                                intervals.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (var s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop();
                                    }
                                }));

                                intervals.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            // On the last reel there is no next reel to anticipate, so a
                            // qualifying symbol only adds the stop check and scene removal.
                            if (symbol.Value.Count >= GetMinIconsForAnticipation() - 1)
                            {
                                succeedCondition.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                                intervals.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        // A hold is added to the steps: ContinueDurationAnticipating if the symbol
                        // landed on this reel, otherwise ContinueDurationNotAnticipating.
                        if (symbol.Value.Count >= GetMinIconsForAnticipation() - 1 &&
                            _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                                .Contains(reel + 1))
                        {
                            intervals.Add(
                                new EmptyIntervalAction(
                                    symbol.Value.Contains(reel)
                                        ? _anticipationConfig.ContinueDurationAnticipating
                                        : _anticipationConfig.ContinueDurationNotAnticipating));
                        }

                        parallelIntervals.Add(symbol.Key, new ParallelAction(intervals));
                    }
                    else
                    {
                        // A symbol that has not landed, or cannot win from the next reel, still
                        // adds a stop check when it is one short and can win on this reel. Its
                        // sound is stopped among the parallel sounds.
                        if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= GetMinIconsForAnticipation() - 1)
                        {
                            succeedCondition.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                            intervals.Add(new FuncIntervalAction(() =>
                            {
                                RemoveCurrentScene(symbol.Key, reel);
                            }));
                        }

                        parallelSounds.Add(new FuncIntervalAction(() =>
                        {
                            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                        }));
                    }
                }

                // Picks the first symbol, in the enumeration order of _symbols, that landed on
                // this reel and has an interval set; its visuals are the ones played.
                int? matchedKey = null;
                foreach (var symbol in _symbols)
                {
                    if ((symbol.Value.Contains(reel)) && parallelIntervals.ContainsKey(symbol.Key))
                    {
                        matchedKey = symbol.Key;
                        break;
                    }
                }

                // During modular free spins after the starting spin, only the stop checks run, and
                // only when some symbol matched; otherwise the result is an empty action.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    if (matchedKey.HasValue)
                    {
                        action = new ParallelAction(succeedCondition);
                    }
                    else
                    {
                        action = new EmptyIntervalAction();
                    }
                }
                else 
                {
                    // Otherwise the stop checks run first. Then the removal of anticipations from
                    // the next reel on, the matched symbol's intervals and the sound stops run
                    // together.
                    if (matchedKey.HasValue)
                    {
                        action = new SequenceAction(new ParallelAction(succeedCondition),
                            new ParallelAction(RemoveAnticipations(reel + 1), parallelIntervals[matchedKey.Value],
                                new ParallelAction(parallelSounds)));
                    }
                    else
                    {
                        // With no match, the first interval set, if any, is played, so a symbol
                        // that did not land on this reel can still show its anticipation.
                        action = new SequenceAction(new ParallelAction(succeedCondition),
                            new ParallelAction(RemoveAnticipations(reel + 1), new ParallelAction(parallelSounds),
                                parallelIntervals.Any() ? parallelIntervals.FirstOrDefault().Value : new EmptyIntervalAction()));
                    }
                }
            }
            else
                action = new FuncIntervalAction(() =>
                {
                    foreach (var symbol in _symbols)
                    {
                        _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                    }
                });

            return action;
        }

        /// <summary>
        /// True for the first reel, or when the previous reel is listed in
        /// Game136HelperComponent.ReelsWithMatchedIcons. For example, reel 3 qualifies only if the
        /// list contains 2.
        /// </summary>
        public bool IsAnticipationSpecialPossible(int reel)
        {
            List<int> gameReels = Game136HelperComponent.ReelsWithMatchedIcons;

            if (reel == 0) return true;

            if (gameReels.Contains(reel - 1)) return true;

            return false;
        }

        /// <summary>
        /// Icons 0 and 2 use the special reel check and never anticipate in free spins after the
        /// starting spin. Other icons count their anticipation reels at or after this reel and
        /// compare that with the icons still needed.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            int minIconsForAnticipation = GetMinIconsForAnticipation();
            
            if (symbolId == 0 || symbolId == 2)
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    return false;
                }

                return IsAnticipationSpecialPossible(reel);
            }

            // Example: with a minimum of 3, anticipation reels 0 to 4 and reel 3, there are 2
            // viable reels. With one icon landed, 3 - 1 = 2 <= 2 is true; with none landed it is
            // false. When _symbols is empty, the full minimum must fit in the viable reels.
            var viableReelsCount =
                _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)]
                .Count(r => r >= reel);
            return !_symbols.Any() && viableReelsCount >= minIconsForAnticipation ||
                   _symbols.Any() && minIconsForAnticipation - _symbols[symbolId].Count <= viableReelsCount;
        }
    }
}
