/*
 * Plays anticipation animations on stopped reel icons, as its base provider does, and makes the
 * Stopping and ImmediatelyStop enter actions also check that AnimationCounter has returned to
 * zero. It differs from the base in three ways: the per-spin reel list is a local captured by the
 * lambdas, and a repeat on a reel can use the "complete_anticipation2" state. When an animation is
 * done it switches the icon to state "d" through MultiSceneReelsEngine rather than stopping it.
 * AnimationCounter goes up for each animation started and down when one is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
    public class Game163SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        public Game163SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
        }

        protected override void CreateSubscriptions()
        {
            // Captured by both the handler and the Stopping sequence, so it lasts as long as the
            // subscriptions and is emptied on each Stopping.
            var reelWithStb = new List<int>();

            // Wraps the existing enter action instead of replacing it, and adds a step that checks
            // the counter is zero.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // Appended after the counter condition, so the reel list is cleared only after that
            // step.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), doActionOnEnd: true));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Skips cells outside the grid (with 5 reels, reel must be 0..4) and events before
                // any response exists, because ViewReels is read below.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1 ||
                    _gameStateMachine.CurrentResponse == null) return;

                var anticipationConfig = GetAnticipationConfig();
                var position = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(position)) return;

                // Uses the reel-only IsWinPossible, which chooses between per-position and
                // per-reel counting from the config.
                if (anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && 
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line],reel))
                {
                    // Only the stopped entity whose DrawableIndex matches the response symbol is
                    // animated. With no match, nothing is started or counted.
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null)
                    {
                        return;
                    }

                    var isSingleSpinning = false;
                    if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        isSingleSpinning = true;
                        entity.Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }

                    var hasSecondAnim = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                    var state = "anticipation";
                    var completeState = "complete_anticipation";
                    // A reel's first qualifying stop records the reel and plays "anticipation". A
                    // later one on a recorded reel plays "anticipation2"/"complete_anticipation2"
                    // if the icon has "anticipation2"; otherwise it plays "anticipation" and adds
                    // the reel again.
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) && hasSecondAnim)
                        {
                            state = "anticipation2";
                            completeState = "complete_anticipation2";
                        }
                        else
                            reelWithStb.Add(reel);                    
                    }
                    else
                    {
                        reelWithStb.Add(reel);
                    }

                    _reelsEngine.StartAnimation(entity, state);

                    // Declared before it is assigned so the lambda can refer to itself and
                    // unsubscribe.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        // Whichever done event fires first decrements and detaches the handler
                        // from both states, so one start is matched by one decrement.
                        AnimationCounter--;
                        (_reelsEngine as MultiSceneReelsEngine).SwitchIconToState(entity, "d");
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        if (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(completeState) != null)
                        {
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(completeState).EnterAction.Done -= doneAction;
                        }
                    };
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                    if (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(completeState) != null)
                    {
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(completeState).EnterAction.Done += doneAction;
                    }
                    // Counted after subscribing. The matching decrement lets the stop conditions
                    // pass.
                    AnimationCounter++;
                }
            };
        }
    }
}
