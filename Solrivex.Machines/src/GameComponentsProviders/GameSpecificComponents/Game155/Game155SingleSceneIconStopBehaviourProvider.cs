/*
 * Plays anticipation animations on prize icons as each reel changes direction while stopping, and
 * turns each animated icon into a sticky wild when its animation finishes. CreateSubscriptions
 * extends the Stopping and ImmediatelyStop enter actions to wait until AnimationCounter drops to
 * 0, and Stopping then clears the per-spin list of reels that have already animated. The reel
 * handler checks each line of the reel against the response's "NewPrizePositions" group, the skip
 * list, the configured stop-behaviour icons and IsWinPossible before animating.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    public class Game155SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        /// <summary>
        /// Receives the spin count per reel and creates the sticky wild for each finished
        /// animation.
        /// </summary>
        private readonly Game155SlotController _stickyComponent;
        public Game155SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container, null)
        {
            _stickyComponent = container.GetService<Game155SlotController>();
        }

        protected override void CreateSubscriptions()
        {
            // Reels that already played an anticipation during the current stop; a repeat hit on
            // such a reel can use the "anticipation2" state.
            List<int> reelWithStb = new List<int>();
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(()=>AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                    new FuncIntervalAction(() => reelWithStb.Clear(), true));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _reelsEngine.ReelDirectionChanged += (reel) =>
            {
                var wheelPrize = GetSpecialSymbolsByMarker(CurrentResponse, "NewPrizePositions")?.FirstOrDefault();
                for (var line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
                {
                    var poz = _reelsEngine.GetPosition(reel, line);
                    if (wheelPrize != null && wheelPrize.Positions.Contains(poz))
                    {
                        if (_skipPositions != null && _skipPositions.Contains(poz))
                        {
                            continue;
                        }

                        if (_anticipationConfig.StopBehaviorIcons.Contains(
                                _gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                        {
                            // The stopped entity whose drawable index equals the response's icon
                            // id at that cell is animated; if none matches, the cell is skipped.
                            var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e =>
                                e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                            if (entity == null)
                                continue;

                            var isAn2 = ((BaseState)entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine
                                    .GetComponentIndex("IconNode")).StateMachine)
                                .FindStateById("anticipation2") != null;

                            // Example: the first hit on reel 2 plays "anticipation" and records
                            // reel 2; a later hit on reel 2 whose icon defines "anticipation2"
                            // plays that state instead.
                            string state = "anticipation";
                            if (reelWithStb.Count != 0)
                            {
                                if (reelWithStb.Contains(reel) & isAn2)
                                    state = "anticipation2";
                                else
                                    reelWithStb.Add(reel);
                            } else reelWithStb.Add(reel);
                            _reelsEngine.StartAnimation(entity, state);
                            _stickyComponent.SetSpinCount(reel);
                            System.Action doneAction = null;
                            // The loop variable is shared by every closure created in the loop, so
                            // the current line is copied for the sticky wild created later.
                            int line1 = line;
                            // Declared before assignment so the handler can unsubscribe itself: it
                            // runs once, stops the animation, releases one count of
                            // AnimationCounter and creates the sticky wild.
                            doneAction =
                                () =>
                                {
                                    AnimationCounter--;
                                    _reelsEngine.StopAnimation(
                                        entity,
                                        state);
                                    ((BaseState)entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine).FindStateById(state)
                                        .EnterAction.Done -= doneAction;
                                    _stickyComponent.StickyWildFeatureCreation(reel, line1);
                                };
                            ((BaseState)entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine).FindStateById(state).EnterAction.Done +=
                                doneAction;
                            // Incremented for each started animation so the stop actions wait
                            // until the matching done handlers have all run.
                            AnimationCounter++;
                        }
                    }
                }
            };
        }
    }
}
