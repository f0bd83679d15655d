/*
 * Extends a single-scene stop-behaviour provider so that, as each reel icon lands, qualifying
 * symbols play an anticipation animation, and reel stopping waits for those animations to end.
 * CreateSubscriptions wraps the Stopping and ImmediatelyStop enter actions with a wait on
 * AnimationCounter and hooks EntityDirectionChanged. Each animation started there raises the
 * counter, and its one-shot completion callback lowers it. A local list of reels that already
 * animated in the current spin is cleared on Stopping and decides between the 'anticipation' and
 * 'anticipation2' states. IsWinPossible adds a rule for symbol 2 based on the stacked wilds the
 * slot controller reports.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using System.Collections.Generic;
using Pulse.Content;
using ReelEngine.GameComponentsProviders;
using System;
using ReelEngine.GameConfig;
using DrawModel = System.Collections.Generic.IEnumerable<Pulse.Entities.Entity>;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
    public class Game179SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        /// <summary>
        /// Resolved from the container in the constructor; IsWinPossible asks it for stacked wilds
        /// on every call.
        /// </summary>
        private Game179SlotController _slotController;

        public Game179SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false)
            :base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            _slotController = container.GetService<Game179SlotController>();
        }

        protected override void CreateSubscriptions()
        {
            // Shared through closure by every call of the handler below; it records reels that
            // already started an anticipation animation, so a second qualifying icon on the same
            // reel can pick the alternative state.
            List<int> reelWithStb = new List<int>();
            // Appending to the existing enter action keeps its steps, then holds the state until
            // every animation started by the handler has reported done.
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(
                    _gameStateMachine.Stopping.EnterAction,
                    new ConditionAction(() => AnimationCounter == 0));

            // Runs after the wait above, so the reel list is reset only once this spin's
            // animations have finished.
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(
                    _gameStateMachine.Stopping.EnterAction,
                    new FuncIntervalAction(() => reelWithStb.Clear())
                );

            _gameStateMachine.ImmediatelyStop.EnterAction =
                new SequenceAction(
                    _gameStateMachine.ImmediatelyStop.EnterAction,
                    new ConditionAction(() => AnimationCounter == 0));

            // Fires for any reel/line pair; the bounds check drops positions outside the
            // configured grid, and the response check skips events that arrive before a spin
            // result exists.
            _reelsEngine.EntityDirectionChanged += (reel, line) => {
                if (reel >= 0 && reel <= _reelsEngine.ReelConfig.ReelCount - 1 && line >= 0 &&
                    line <= _reelsEngine.ReelConfig.LineCount - 1 && _gameStateMachine.CurrentResponse != null)
                {
                    var anticipationConfig = GetAnticipationConfig();
                    var pos = _reelsEngine.GetPosition(reel, line);
                    if (_skipPositions != null && _skipPositions.Contains(pos))
                    {
                        return;
                    }

                    // The anticipation config's stop-behaviour set and IsWinPossible must both
                    // accept the symbol the response places at this cell.
                    if (anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        // Picks the stopped entity at this cell whose DrawableIndex equals that
                        // symbol; if none matches, nothing animates and the counter is untouched.
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                        if (entity == null)
                        {
                            return;
                        }

                        bool needReactivateSingleSpinning = false;
                        if (_disableSingleSpinningDuringStb)
                        {
                            // Single spinning is switched off only on entities that carry that
                            // component.
                            if (entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                            {
                                needReactivateSingleSpinning = true;
                                entity.Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                            }
                        }
                        // True when the icon node's state machine defines an 'anticipation2'
                        // state.
                        var involved = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                        string state = "anticipation";
                        // The first icon on a reel uses 'anticipation' and records the reel.
                        // Example: icons land on reel 3 twice; the first plays 'anticipation', and
                        // the second plays 'anticipation2' if its node has that state, otherwise
                        // 'anticipation' again with reel 3 added a second time, which Contains
                        // tolerates.
                        if(reelWithStb.Count != 0)
                        {
                            if (reelWithStb.Contains(reel) && involved)
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }
                        else
                            reelWithStb.Add(reel);
                        _reelsEngine.StartAnimation(entity, state);
                        // Declared as null first so the lambda can refer to itself and unsubscribe
                        // from the state's Done event after a single run.
                        Action doneAction = null;
                        doneAction = () => {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                        // Incremented after subscribing; the matching decrement in doneAction is
                        // what lets the Stopping and ImmediatelyStop waits proceed.
                        AnimationCounter++;
                    }
                }
            };
        }

        /// <summary>
        /// For symbol 2, returns true only when the controller reports a stacked wild on the same
        /// reel, and false otherwise; every other symbol uses the base rule.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // May be null, in which case the first check falls through.
            var stackWilds = this._slotController.GetStackedWilds();
            //игнорировать вайлд, если он стакается
            if (symbolId == 2 && stackWilds != null && stackWilds.Any(w => w.Reel == reel))
            {
                return true;
            }

            //stackWild cannot start a win
            if (symbolId == 2)
            {
                return false;
            }

            return base.IsWinPossible(symbolId, reel);
        }
    }
}
