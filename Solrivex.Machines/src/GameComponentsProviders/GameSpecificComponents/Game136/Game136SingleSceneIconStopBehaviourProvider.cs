/*
 * Replaces the base subscriptions for icon stop behaviour. Stopping and ImmediatelyStop now wait
 * until AnimationCounter is back to zero. Each time a reel changes direction, anticipation
 * animations start on the icons in the configured stop-behaviour list whose win is still possible.
 * Each started animation increments the counter, and its Done handler decrements it again. Any
 * icon on a reel already recorded this spin plays "anticipation2" when its node has that state.
 * The win checks treat symbols 0 and 2, symbol 1, and all other symbols differently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse.Scene;
using Pulse.Entities;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    class Game136SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        public Game136SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null)
            : base(container, skipPositions)
        {
            
        }

        protected override void CreateSubscriptions()
        {
            // Captured by every closure below: it records the reels that have already played an
            // anticipation and is cleared on each Stopping.
            List<int> reelWithStb = new List<int>();
            // Keeps any existing Stopping enter action and then waits until no anticipation
            // animation is running.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );

            // Appended after the wait, so the reel list is cleared only once the animations are
            // done.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => { reelWithStb.Clear(); }, true)
            );

            // ImmediatelyStop waits for the animations too, but it does not clear the reel list.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );

            _reelsEngine.ReelDirectionChanged += reel =>
            {
                for (int line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; ++line)
                {
                    int pos = _reelsEngine.GetPosition(reel, line);
                    // Positions listed in _skipPositions never animate.
                    if (_skipPositions != null && _skipPositions.Contains(pos))
                    {
                        continue;
                    }

                    if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossibleByPos(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel, line))
                    {
                        // Picks the stopped entity whose DrawableIndex matches the symbol; if none
                        // matches, the position is skipped.
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                        if (entity == null)
                            continue;

                        var sbSequense2 = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                        var state = "anticipation";
                        // The first hit on a reel plays "anticipation" and records the reel. Any
                        // later hit on a recorded reel plays "anticipation2" if the node has that
                        // state. Otherwise it plays "anticipation" and records the reel again.
                        if (reelWithStb.Count != 0)
                        {
                            if (reelWithStb.Contains(reel) & sbSequense2)
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }
                        else
                            reelWithStb.Add(reel);
                        _reelsEngine.StartAnimation(entity, state);

                        // The handler is set to null first so the lambda can refer to itself and
                        // unsubscribe after firing, which keeps each animation decrementing the
                        // counter only once.
                        Action doneAction = null;
                        doneAction = () =>
                        {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                        ++AnimationCounter;
                    }
                }
            };
        }
        /// <summary>
        /// Returns true for any position on reel 0, or for a position listed in
        /// Game136HelperComponent.PosWithMatchedIcons.
        /// </summary>
        public bool IsStbSpecialPossible(int pos, int icon)
        {
            var currentReel = _reelsEngine.GetReelByPosition(pos);
            if (currentReel==0)
                return true;
            else if (Game136HelperComponent.PosWithMatchedIcons.Contains(pos))
            {
                return true;
            }
            else
            return false;
            
        }
        /// <summary>
        /// During free spins whose event is not "started", symbol 0 is always possible and symbol 2
        /// never is. Outside that case, both symbols go to IsStbSpecialPossible. All symbols other
        /// than 0, 1 and 2 go to the base IsWinPossible.
        /// </summary>
        protected bool IsWinPossibleByPos(int symbolId, int reel, int line)
        {
            var response = _gameStateMachine.CurrentResponse;
            if (symbolId == 0 || symbolId == 2)
            {
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event!="started")
                {
                    if (symbolId == 2)
                        return false;
                    return true;
                }
                else
                    return IsStbSpecialPossible(_reelsEngine.GetPosition(reel, line), symbolId);
            }
            else if (symbolId == 1 && response.IsFreeSpins == true && response.FreeSpinsInfo.Event!="started")
            {
                // Counts this reel plus each earlier reel whose view contains the symbol. For
                // example, with hits on reels 0 and 1 while checking reel 2, the count is 3.
                int scatterOnReels = 1;
                for (int i = 0; i < reel; i++)
                {
                    if (response.ViewReels[i].Contains(symbolId))
                    {
                        scatterOnReels++;
                    }
                }
                int possibleCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel); //что еще возможно выпавшить на последующих барабанах
                // Possible when the configured reels at or after this one meet the minimum, or
                // when the minimum minus the count is within them. With a minimum of 3 and a count
                // of 3, 0 is at most any possibleCount, so the result is true.
                return possibleCount >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - scatterOnReels <= possibleCount;
            }
            else
                return IsWinPossible(symbolId, reel);
        }
    }
}
