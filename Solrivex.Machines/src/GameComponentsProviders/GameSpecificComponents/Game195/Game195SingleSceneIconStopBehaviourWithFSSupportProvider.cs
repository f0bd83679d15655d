/*
 * Plays anticipation animations on stop-behaviour icons as each reel entity changes direction, and
 * makes the game's stop states wait for those animations to end. The direction-change handler
 * checks the position is inside the reel window and not skipped, then checks that the icon in the
 * current response's ViewReels is a stop-behaviour icon that can still win. It then finds that
 * icon's entity and starts its animation. AnimationCounter is shared between the handler, which
 * raises it, and the done callback, which lowers it. The Stopping and ImmediatelyStop enter
 * actions cannot finish until the counter is back at zero. _reelsWithStb records which reels
 * already played an anticipation during the spin.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using Pulse.Content;
using reelengine.pcl;
using ReelEngine.GameComponents;
using System;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Scene;
using Pulse.Entities;
using ReelEngine.GameConfig;
using Action = System.Action;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    public class Game195SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        public Game195SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
        }

        protected override void CreateSubscriptions()
        {
            // The ConditionAction is appended after the existing enter action, so Stopping holds
            // until every animation started below has fired its done callback and AnimationCounter
            // is back to zero.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(()=> AnimationCounter == 0));
            // _reelsWithStb is cleared only after the wait, so the next spin's first hit on each
            // reel plays "anticipation" again.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(()=> _reelsWithStb.Clear())); 
            // ImmediatelyStop gets the same wait, so a forced stop also lets running anticipations
            // end before it completes.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(()=> AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (reel >= 0 && reel <= _reelsEngine.ReelConfig.ReelCount - 1 &&
                    line >= 0 && line <= _reelsEngine.ReelConfig.LineCount - 1)
                {
                    if (_gameStateMachine.CurrentResponse == null) return;

                    IAnticipationConfig anticipationConfig = GetAnticipationConfig();
                    int position = _reelsEngine.GetPosition(reel, line);

                    if (_skipPositions != null && _skipPositions.Contains(position))
                        return;

                    // The symbol id comes from the server response, not from the scene, so what
                    // plays matches the spin result.
                    if (anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel, line))
                    {
                        // Takes the first stopped entity whose DrawableIndex equals that symbol
                        // id; if none is found, no animation starts and the counter is left
                        // unchanged.
                        Entity entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                        if (entity == null)
                        {
                            return;
                        }

                        #region Correct SingleSpinningStb justering
                        // This runs only when the provider was built with
                        // disableSingleSpinningDuringStb and the entity carries the
                        // SingleSpinningIndex component.
                        if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                        {
                            entity.Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                        }
                        #endregion
                        
                        var icon = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                        var anticipation2State = icon.StateMachine.FindStateById("anticipation2");

                        // On the first hit on a reel, the reel is recorded and "anticipation"
                        // plays. On a later hit on the same reel, "anticipation2" plays when the
                        // icon's state machine defines it; otherwise "anticipation" plays.
                        string state = "anticipation"; 
                        if (_reelsWithStb.Count != 0)
                        {
                            if (_reelsWithStb.Contains(reel) & (anticipation2State != null))
                                state = "anticipation2";
                            else
                                _reelsWithStb.Add(reel);
                        }
                        else
                            _reelsWithStb.Add(reel);

                        _reelsEngine.StartAnimation(entity, state);
                        Action doneAction = null;
                        // The callback removes itself from the state's Done event, so each started
                        // animation lowers AnimationCounter once. It stops the animation unless
                        // the response shows symbol id 12 at that position, in which case the
                        // animation is left running.
                        doneAction = () =>
                        {
                            AnimationCounter--;
                            entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                            if (!(_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 12))
                                _reelsEngine.StopAnimation(entity, state);
                        };
                        
                        entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                        // The counter is raised after the callback is attached; the stop states
                        // wait on it until the callback runs.
                        AnimationCounter++;
                    }
                }
            };
        }
    }
}
