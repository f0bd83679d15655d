/*
 * Plays anticipation animations on icons as they stop on the visible reels and holds the stopping
 * states until those animations end. CreateSubscriptions adds wait conditions on AnimationCounter
 * to the Stopping and ImmediatelyStop enter actions and handles EntityDirectionChanged from the
 * reel engine. Each qualifying icon raises AnimationCounter when it starts and lowers it when its
 * animation reports done, then settles into the "default_2" state. A shared list of reels that
 * already had an anticipation lets a second hit on the same reel use "anticipation2" when the icon
 * defines it.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using DefaultComponentIndexes = ReelEngine.EntityComponents.ComponentNames;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    public class Game160SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        #region CONSTRUCTORS

        public Game160SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null,
            bool disableSingleSpinningDuringStb = false)
            : base(container, skipPositions, disableSingleSpinningDuringStb) { }

        #endregion

        #region PROTECTED METHODS

        protected override void CreateSubscriptions()
        {
            // Shared by the handler and the Stopping action; it is cleared on each entry to
            // Stopping, after the counter wait, so reel history does not carry into the next stop.
            var reelWithStb = new List<int>();

            // Stopping first waits until every started anticipation animation has reported done,
            // i.e. AnimationCounter is back to 0.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Only cells inside the visible ReelCount x LineCount grid are handled, and
                // nothing runs before a spin response exists.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 ||
                    line > _reelsEngine.ReelConfig.LineCount - 1 || _gameStateMachine.CurrentResponse == null)
                    return;

                var anticipationConfig = GetAnticipationConfig();
                
                var position = _reelsEngine.GetPosition(reel, line);

                if (_skipPositions != null && _skipPositions.Contains(position))
                {
                    return;
                }

                // An animation plays only when the stopped symbol is listed in the anticipation
                // config's StopBehaviorIcons and IsWinPossible accepts that symbol on this reel.
                var needPlay = anticipationConfig.StopBehaviorIcons.Contains(
                                   _gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                               IsWinPossible(
                                   _gameStateMachine.CurrentResponse.ViewReels[reel][line], reel);

                if (needPlay)
                {
                    // Picks the stopped entity whose drawable id equals the response symbol, so
                    // other entities at the same cell are ignored.
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(
                        e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex(DefaultComponentIndexes.DrawableIndex)) ==
                                _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                    if (entity == null)
                    {
                        return;
                    }

                    // The single-spinning flag is cleared only on entities that already carry the
                    // component.
                    if (entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex(
                        DefaultComponentIndexes.SingleSpinningIndex)))
                    {
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex(DefaultComponentIndexes.SingleSpinningIndex), false);
                    }

                    string state;

                    var node = entity.Get<Node>(
                        _reelsEngine.EntityEngine.GetComponentIndex(DefaultComponentIndexes.IconNode));

                    var needAnticipation2 = node.StateMachine.FindStateById("anticipation2") != null;

                    state = "anticipation";
                    // Trace: the first hit on reel 1 plays "anticipation" and records reel 1; a
                    // later hit on reel 1 plays "anticipation2" if the icon has that state, and
                    // otherwise plays "anticipation" and records reel 1 again.
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) && needAnticipation2)
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);

                    _reelsEngine.StartAnimation(entity, state);
                    Action onAnimationDone = null;
                    // The handler is stored in a variable so it can unsubscribe itself from the
                    // state's Done event and runs once per started animation.
                    onAnimationDone = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(DefaultComponentIndexes.IconNode))
                            .StateMachine.FindStateById(state).EnterAction.Done -= onAnimationDone;
                        ((_reelsEngine as MultiSceneReelsEngine)).SwitchIconToState(entity, "default_2");
                    };
                    // AnimationCounter is raised here and lowered in onAnimationDone, which keeps
                    // the Stopping and ImmediatelyStop waits blocked until this icon finishes.
                    node.StateMachine.FindStateById(state).EnterAction.Done += onAnimationDone;
                    AnimationCounter++;
                }
            };
        }
        #endregion
    }
}
