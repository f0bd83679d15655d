/*
 * Customizes the stop behaviour provider so that stopped symbols can play anticipation or
 * watermark animations, and reel stopping waits for them to end. CreateSubscriptions appends a
 * wait for AnimationCounter to reach zero to the Stopping and ImmediatelyStop enter actions, and
 * on Stopping it then also clears the list of reels that showed a watermark. The
 * EntityDirectionChanged handler picks an icon state for each stopped entity from the response's
 * view reels and Watermark groups, starts it and increments AnimationCounter. A Done handler on
 * that state decrements the counter, finishes the icon's look and unsubscribes itself.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.Events;
using reelengine.pcl.src;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    internal class Game172SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        public Game172SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) :
            base(container, skipPositions, disableSingleSpinningDuringStb)
        {
        }
        
        protected override void CreateSubscriptions()
        {
            // Shared by the Stopping clear step and the direction handler, which both capture it.
            var reelWithStb = new List<int>();
            
            // Wrapping the existing EnterAction keeps the base steps and holds Stopping until
            // every started icon animation has finished.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            
            // Appended after the wait, so the watermark reel list is cleared only once animations
            // are done.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(()=> reelWithStb.Clear()));
            
            // Immediate stops also wait for running animations but do not clear the reel list.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
              _gameStateMachine.ImmediatelyStop.EnterAction,
              new ConditionAction(() => AnimationCounter == 0));
            
            _reelsEngine.EntityDirectionChanged += (reel, line) => { 			
                // Entities outside the visible grid, or events arriving with no response, are
                // ignored.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1
                                || _gameStateMachine.CurrentResponse == null)
                    return;
                var anticipationIcons = GetAnticipationConfig();
                
                // The flat position is the key for both the skip list and the Watermark group
                // lookup.
                var pos = _reelsEngine.GetPosition(reel, line);

                if (_skipPositions != null && _skipPositions.Contains(pos))
                {
                    return;
                }

                // A position inside a Watermark group animates even when its symbol is not an
                // anticipation icon.
                var watermark = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.FirstOrDefault(x => x.Type == "Watermark" && x.Positions.Contains(pos));
                    
                var isWatermark = watermark != null;
                if ((anticipationIcons.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel)) || isWatermark)
                {
                    // The entity must draw the symbol the response shows at this spot; if none
                    // does, nothing is animated or counted.
                    Entity entity = _reelsEngine.GetReelStopedEntities(reel, line)
                        .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                             _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null)
                    {
                        return;
                    }

                    var singleSpinningFlag = false;
                    // When single spinning is disabled during stop behaviour, the entity's
                    // SingleSpinningIndex flag, if present, is set to false.
                    if (_disableSingleSpinningDuringStb &&
                        entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }
                     
                    var hasScatterAnticipation2 = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                       .StateMachine.FindStateById("anticipation2") != null;
                    
                    var state = "anticipation";
                    // Watermark positions always use anticipation_stb; the branches only decide
                    // whether the reel is recorded, which is skipped only for an already recorded
                    // reel whose icon defines anticipation2.
                    if (isWatermark)
                    {
                        state = "anticipation_stb";
                        if (reelWithStb.Count == 0)
                        {
                            reelWithStb.Add(reel);
                        }
                        else if (reelWithStb.Contains(reel) && !hasScatterAnticipation2)
                        {
                            reelWithStb.Add(reel);
                        }
                        else if(!reelWithStb.Contains(reel))
                        {
                            reelWithStb.Add(reel);
                        }
                        else
                        {
                            state = "anticipation_stb";
                        }
                    }
                    else if(_gameStateMachine.CurrentResponse.ViewReels[1].Contains(1) && _gameStateMachine.CurrentResponse.ViewReels[2].Contains(1) && reel != 3)
                    {
                        state = "idleIn";
                    }

                    // On reel 3 an icon defining anticipation_3 uses it, overriding even the
                    // watermark state.
                    if (reel == 3 && entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById("anticipation_3") != null)
                    {
                        state = "anticipation_3";
                    }
                    
                    // Nothing starts if the icon lacks the chosen state; stb states are switched
                    // through the V2 engine, and the rest play as animations.
                    if (entity
                            .Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById(state) != null)
                    {
                        if(state.Contains("stb")) ((MultiSceneReelsEngine)_reelsEngine as MultiSceneReelsEngineV2).SwitchIconToState(entity, state);
                        else _reelsEngine.StartAnimation(entity, state);
                    }

                    // Copied for the closure, which runs later when the animation ends.
                    var currentReel = reel;
                    System.Action doneAction = null;
                    // Declared before it is assigned so the lambda can remove itself from the Done
                    // event.
                    doneAction = () =>
                        {
                            AnimationCounter--;
                            
                            // In the idleIn case the state is left running here.
                            if(_gameStateMachine.CurrentResponse.ViewReels[1].Contains(1) && _gameStateMachine.CurrentResponse.ViewReels[2].Contains(1) && currentReel != 3)
                            {
                            }else
                            {
                                _reelsEngine.StopAnimation(entity, state);
                            }
                            
                            // Entities not drawing symbol 1 always stop the animation and switch
                            // to watermark_on, even in the idleIn case.
                            if (entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 1)
                            {
                                _reelsEngine.StopAnimation(entity, state);
                                ((MultiSceneReelsEngine)_reelsEngine as MultiSceneReelsEngineV2).SwitchIconToState(entity, "watermark_on");
                            }
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };
                    
                    // Subscribing and counting only when the state exists keeps AnimationCounter
                    // balanced with the decrement in doneAction, so the Stopping wait can finish.
                    if (entity
                        .Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                        .StateMachine.FindStateById(state) != null)
                    {
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                        AnimationCounter++;
                    }
                }
            };
        }
    }
}
