/*
 * Starts anticipation animations on stop-behaviour icons as reel cells settle, and holds the
 * Stopping and ImmediatelyStop states until every started animation has finished. The wait uses
 * AnimationCounter: each started animation increments it, and its completion handler decrements
 * it. The completion handler also stops the animation and clears the number text on icon 12. It
 * then unsubscribes itself, and in regular free spins may ask the sticky controller to create a
 * sticky wild. Positions that are skipped or already sticky get no animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    public class Game158SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        private readonly IGame158StickyActivatorController _stickyComponent;

        public Game158SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            _stickyComponent = container.GetService<IGame158StickyActivatorController>();
        }

        protected override void CreateSubscriptions()
        {
            // Shared by every callback through the closure; it records which reels have already
            // played an anticipation during the current stop.
            var reelWithStb = new List<int>();

            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // Appended after the counter wait, so the reel list is cleared only once all
            // animations of the stop have completed.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear()));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Ignores callbacks outside the grid; with five reels, reel index 5 or -1 returns
                // at once.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1)
                    return;

                if (_gameStateMachine.CurrentResponse == null)
                    return;

                // Read once per callback and captured by the completion handler; it is null when
                // the response has no "ActivatorHoldPositions" group.
                var group = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorHoldPositions")?.FirstOrDefault();

                var pos = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(pos))
                    return;

                // Only icons listed in the anticipation config's StopBehaviorIcons that can still
                // form a win on this reel are animated.
                if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                {
                    // Picks the stopped entity whose DrawableIndex equals the icon id the response
                    // has at this cell; without a match nothing is animated.
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                    if (entity == null)
                    {
                        return;
                    }

                    // A position already held by the sticky controller keeps its current visuals.
                    if (_stickyComponent.StickyMap().ContainsKey(pos))
                        return;

                    var singleSpinningEnabled = false;
                    // Entities that carry the single-spinning component have it switched off
                    // before the animation starts.
                    if (entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        singleSpinningEnabled = true;
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }

                    var hasAnotherAnimation = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                    var state = "anticipation";
                    if (reelWithStb.Count > 0)
                    {
                        if (reelWithStb.Contains(reel) && hasAnotherAnimation)
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);

                    // Returning here, before the counter is incremented, keeps the stop wait from
                    // blocking on an animation that never runs.
                    if (!_reelsEngine.IconAnimationHelper.EntityHasAnimation(entity, state))
                    {
                        return;
                    }

                    _reelsEngine.StartAnimation(entity, state);

                    // Declared before assignment so the lambda can refer to itself when it
                    // unsubscribes.
                    Action doneAction = null;

                    var line1 = line;

                    doneAction = () =>
                    {
                        // When the last pending handler brings the counter back to zero, the
                        // Stopping and ImmediatelyStop conditions are released.
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);

                        if (_gameStateMachine.CurrentResponse.ViewReels[reel][line1] == 12)
                        {
                            var textNodes = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<BitmapTextNode>("icon_txt");
                            if (textNodes != null && textNodes.Any())
                            {
                                foreach (var node in textNodes)
                                {
                                    node.Text = "";
                                }
                            }
                        }

                        // Unsubscribing makes each handler run once, even though the icon's state
                        // action is reused for later stops.
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        // A sticky wild is created only for a position in the hold group during
                        // free spins named "free". It is not created on the started, groupSwitched
                        // or finished events.
                        if (group != null && group.Positions.Contains(pos) && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" &&
                        (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"))
                            _stickyComponent.CreateStickyWild(pos, group.Positions, _gameStateMachine.CurrentResponse.ViewReels[reel][line1], false);
                    };
                    
                    // The handler is attached before the counter is incremented; the counter
                    // therefore counts only animations whose completion will be observed.
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                    AnimationCounter++;
                }
            };
        }
    }
}
