/*
 * Drives per-icon anticipation animations as the reels slow down. When a reel entity changes
 * direction on one of the top three lines, the code checks whether the landed symbol can still
 * complete a scatter win (symbol 1) or a 20/21 collection win, and if so plays "anticipation" or
 * "anticipation2" on that icon. AnimationCounter goes up for each animation whose completion is
 * hooked and down when the icon's state machine reports that state done. The Stopping and
 * ImmediatelyStop enter actions wait for it to reach zero. A list of reels that already triggered
 * is shared between the direction handler and the Stopping action, which empties it each spin, and
 * entering WaitAccelerationComplete cancels leftover anticipation animations and resets icon
 * states.
 */
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game113
{
    /// <summary>
    /// Supplies its own stop-behaviour subscriptions for symbols 1, 20, 21 and 50 on top of the
    /// base provider's anticipation configuration and state machine.
    /// </summary>
    public class Game114SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game 114 icons stb ");
        private ServiceContainer _container;
        /// <summary>
        /// When true, an icon that has a SingleSpinningIndex component gets it set to false before
        /// its anticipation animation starts.
        /// </summary>
        private readonly bool _disableSingleSpinningDuringStb;

        public Game114SingleSceneIconStopBehaviourProvider(ServiceContainer container, bool disableSingleSpinningDuringStb = false) : base(container)
        {
            _container = container;
            _disableSingleSpinningDuringStb = disableSingleSpinningDuringStb;
        }

        /// <summary>
        /// reelWithStb and drawIdIndex are captured by the closures below, so the list lives as
        /// long as the provider and is emptied only by the Stopping action.
        /// </summary>
        protected override void CreateSubscriptions()
        {
            var reelWithStb = new List<int>();
            var drawIdIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            // Stopping first runs its previous enter action, then blocks until every hooked
            // anticipation animation has reported done, and only then clears reelWithStb so the
            // next spin starts with no reels recorded.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() =>
                {
                    reelWithStb.Clear();
                }));

            // ImmediatelyStop also waits for the counter to drop to zero, but leaves the reel list
            // as it is.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _gameStateMachine.WaitAccelerationComplete.Entering += () =>
            {
                // Skipped in a free respin, when the free-spins event is groupSwitched, or when
                // FreeSpinsInfo is null during free spins; otherwise every animation entity on
                // every line and reel has its anticipation stopped and its icon state machine sent
                // "default".
                if (!CurrentResponse.IsFreeSpins ||
                    (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                     CurrentResponse.FreeSpinsInfo.Name != "freeRespin" && CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"))
                {
                    for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
                    {
                        for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
                        {
                            var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line);
                            foreach (var entity in entities)
                            {
                                _reelsEngine.StopAnimation(entity, "anticipation");
                                // Entities without an icon node or state machine are passed over
                                // by the null-conditional chain.
                                entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))?.StateMachine
                                    ?.SendEvent(new ParamEvent<string>("default"));
                            }
                        }
                    }
                }
            };

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (line >= 0 && line < 3)
                {
                    // Both checks index the configuration with the raw ViewReels value, so a
                    // symbol reaches them only if it is listed in StopBehaviorIcons.
                    if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine
                            .CurrentResponse.ViewReels[reel][line]) &&
                                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        int symbol = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                        // Symbol 50 follows the same rules as 20 below, though the win checks
                        // still receive the raw value 50.
                        if (symbol == 50)
                            symbol = 20;
                        SpecialSymbolGroup holdGroup = PreviousResponse?.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions").FirstOrDefault();
                        // Symbol 1 animates when a scatter win is possible, either outside free
                        // spins or on the started event, or in non-respin free spins on any reel
                        // but 4. Symbol 21 needs only a possible 20/21 win, and symbol 20 needs
                        // one outside respins. In a free respin symbol 20 animates on
                        // groupSwitched or started, with no previous response, or when a
                        // HoldPositions group exists that lacks this cell.
                        if (
                            (symbol == 1 &&
                             (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "started") &&
                             IsScaterWinPossible(
                                 _gameStateMachine.CurrentResponse.ViewReels[reel][line], reel)) ||
                            (symbol == 1 &&
                             CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                             CurrentResponse.FreeSpinsInfo.Name != "freeRespin" &&
                             reel != 4 &&
                             IsScaterWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel)) ||
                            (symbol == 20 &&
                             IsLLWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel) &&
                             !CurrentResponse.IsFreeSpins) ||
                            (symbol == 21 && IsLLWinPossible(
                                 _gameStateMachine.CurrentResponse.ViewReels[reel][line], reel)) ||
                            (symbol == 20 &&
                             IsLLWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel) &&
                             CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                             CurrentResponse.FreeSpinsInfo.Name != "freeRespin") ||
                            (symbol == 20 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                             CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                             CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") ||
                            (symbol == 20 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                             CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                             CurrentResponse.FreeSpinsInfo.Event == "started") ||
                            (symbol == 20 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                             CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && PreviousResponse == null) ||
                            (symbol == 20 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                             CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && PreviousResponse != null &&
                             holdGroup != null && !holdGroup.Positions.Contains(line * 5 + reel)))
                        {
                            var state = "anticipation";
                            if (reelWithStb.Count != 0)
                            {
                                if (reelWithStb.Contains(reel))
                                    state = "anticipation2";
                                else
                                    reelWithStb.Add(reel);
                            }
                            else
                                reelWithStb.Add(reel);

                            // Returning here leaves the reel recorded but starts no animation and
                            // leaves AnimationCounter unchanged.
                            var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
                            if (entity == null) return;

                            bool spinningDisabled = false;
                            if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                            {
                                spinningDisabled = true;
                                entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                            }
                            _reelsEngine.StartAnimation(entity, state);

                            // Declared before it is assigned so the lambda can refer to itself
                            // when it unsubscribes.
                            System.Action doneAction = null;

                            // In a free respin, symbol 20 is lifted 100 draw-order steps so it
                            // draws over icons with lower draw order.
                            if (symbol == 20 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo != null &&
                                CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                                entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).DrawOrder = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).DrawOrder + 100;

                            var drawId = entity.Get<int>(drawIdIndex);
                            
                            Log.Trace($"Direction changed {drawId}");
                            // Undoes exactly one increment. The first hooked state to finish
                            // decrements the counter, stops the animation and detaches this
                            // handler from every state it was attached to, so no other variant can
                            // decrement again.
                            doneAction = () =>
                            {
                                AnimationCounter--;
                                _reelsEngine.StopAnimation(entity, state);
                                if (entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_Bets") != null)
                                {
                                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_Bets").EnterAction.Done -= doneAction;
                                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_minor").EnterAction.Done -= doneAction;
                                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_mini").EnterAction.Done -= doneAction;
                                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_major").EnterAction.Done -= doneAction;
                                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_grand").EnterAction.Done -= doneAction;
                                }
                                else
                                {
                                    Log.Trace("Entity drawIndex {0} ", entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")));
                                    Log.Trace("Entity viewReels {0} ", _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                                    Log.Trace("ActionDone");
                                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                     .StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                                }
                            };

                            // Icons that have a state + "_Bets" state get the handler on it and on
                            // the _minor, _mini, _major and _grand states, which must then exist
                            // too; other icons get it on the plain state.
                            if (entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_Bets") != null)
                            {
                                entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_Bets").EnterAction.Done += doneAction;
                                entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_minor").EnterAction.Done += doneAction;
                                entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_mini").EnterAction.Done += doneAction;
                                entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_major").EnterAction.Done += doneAction;
                                entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state + "_grand").EnterAction.Done += doneAction;
                            }
                            else
                            {
                                Log.Trace("Entity drawIndex {0} ", entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")));
                                Log.Trace("Entity viewReels {0} ", _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                                Log.Trace("ActionStart");

                                var compState = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state);

                                // If the icon has no such state, doneAction is never attached, so
                                // the counter is left unchanged.
                                if (compState != null)
                                {
                                    compState.EnterAction.Done += doneAction;
                                }
                                else
                                {
                                    return;
                                }
                            }

                            // Reached only after doneAction was attached, which keeps each
                            // increment paired with one decrement so the Stopping wait can reach
                            // zero.
                            AnimationCounter++;
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Returns whether enough reels remain for three scatter reels, counting earlier reels that
        /// already show the symbol plus configured stop-behaviour reels from this one on.
        /// </summary>
        protected bool IsScaterWinPossible(int symbolId, int reel)
        {
            var rnd = _gameStateMachine.CurrentResponse;
            var symbolsFound = 0;
            var stbReels = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList()
                .IndexOf(symbolId)];
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo
                    .Event != "started" && symbolId == 1)
            {
                // In free spins after the started event, scatters use reels 0 to 3 in place of the
                // configured reels.
                stbReels = new int[4] {0, 1, 2, 3};
            }

            // Counts earlier reels holding the symbol on any row, once per reel however many
            // copies it has.
            for (var r = 0; r < reel; r++)
            {
                if (rnd.ViewReels[r].Contains(symbolId))
                {
                    symbolsFound++;
                }
            }

            var maxReel = stbReels.Count(r => r >= reel);

            // With reel 2, one scatter found on reels 0 to 1 and configured reels {0,1,2,3,4},
            // maxReel is 3 (reels 2, 3, 4) and 3 - 1 = 2 <= 3 returns true.
            if (3 - symbolsFound <= maxReel)
                return true;

            return false;
        }

        protected bool IsLLWinPossible(int symbolId, int reel)
        {
            // After this increment the loop includes the current reel, and maxReel counts only
            // reels after it.
            reel++;
            var rnd = _gameStateMachine.CurrentResponse;
            var symbolsFound = 0;
            for (var r = 0; r < reel; r++)
            {
                for (var l = 0; l < _reelsEngine.ReelConfig.LineCount; l++)
                {
                    // Each 20 or 21 cell counts separately across all LineCount rows, unlike the
                    // per-reel count used for scatters.
                    if (rnd.ViewReels[r][l] == 20 || rnd.ViewReels[r][l] == 21)
                    {
                        symbolsFound++;
                    }
                }
            }

            var maxReel = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList()
                .IndexOf(symbolId)].Count(r => r >= reel);

            // Six 20/21 cells are needed, counting three per remaining reel. Reel 1 becomes 2;
            // with four found on reels 0 to 1 and configured reels {0..4}, maxReel is 3 and 6 - 4
            // = 2 <= 9 returns true.
            if (6 - symbolsFound <= maxReel * 3)
                return true;

            return false;
        }

        /// <summary>
        /// First gate in the direction handler, overridable by subclasses; symbolId must be in
        /// StopBehaviorIcons, since an IndexOf result of -1 would index the configuration arrays
        /// out of range.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            var stbReels = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList()
                .IndexOf(symbolId)];
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo
                    .Event != "started" && symbolId == 1)
            {
                stbReels = new int[4] {0, 1, 2, 3};
            }

            var rnd = _gameStateMachine.CurrentResponse;
            var symbolsFound = 0;
            for (var r = 0; r < reel; r++)
            {
                if (rnd.ViewReels[r].Contains(symbolId))
                {
                    symbolsFound++;
                }
            }

            var maxReel = stbReels.Count(r => r >= reel);
            // Because symbolsFound is never negative, this is true exactly when symbolsFound +
            // maxReel reaches the configured minimum. With minimum 3 at reel 3, one earlier reel
            // holding the symbol and reels {0..4}, maxReel is 2 and 3 - 1 = 2 <= 2 is true.
            return (maxReel >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
                   _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - symbolsFound <= maxReel);
        }
    }
}
