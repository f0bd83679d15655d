using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    public class Game139SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        protected Game131RespinIconsComponent _respinIconsComponent;

        /// <summary>
        /// skipPositions is handed to the base class; a cell whose GetPosition value is in that
        /// list never gets an animation.
        /// </summary>
        public Game139SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container, skipPositions)
        {
            _respinIconsComponent = container.GetService<Game131RespinIconsComponent>();
        }

        protected override void CreateSubscriptions()
        {
            // Reels that have already started a stop-behaviour animation; the handlers below
            // capture it, and only the Stopping action empties it.
            var reelWithStb = new List<int>();

            // Appends a condition on AnimationCounter being zero to whatever Stopping already did,
            // so Stopping is gated on every running icon animation.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(new AbstractAction[]
            {
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            });

            // A second wrap places the clearing step after the counter condition, so the list is
            // emptied only once that condition is met.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(new AbstractAction[]
            {
                _gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => reelWithStb.Clear(), true)
            });

            // ImmediatelyStop gets the same counter gate but leaves the reel list untouched.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(new AbstractAction[]
            {
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            });

            _reelsEngine.AfterBrakingSystem.EntityStopped += (position) =>
            {
                var reelId = position[0];
                var lineId = position[1];                

                if (Math.Sign(lineId) == -1 || lineId > 2)
                    return;

                // Here the third argument is true; the Done handler below calls the same method
                // for the cell without it.
                _respinIconsComponent.RemoveLongIconsONStbFinished(reelId, lineId, true);
            };

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                var position = _reelsEngine.GetPosition(reel, line);

                if (_skipPositions != null && _skipPositions.Contains(position))
                    return;

                if (line < 0 || line > 2)
                {
                    return;
                }

                // Animates only an icon listed in StopBehaviorIcons whose IsWinPossible check on
                // this reel passes; the icon id is read from the current response's ViewReels.
                if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line])
                    && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                {
                    // Picks the first stopped entity at this cell whose DrawableIndex equals that
                    // icon id; with no match nothing starts and the counter stays unchanged.
                    var entity =
                        _reelsEngine
                            .GetReelStopedEntities(reel, line, false)
                            .FirstOrDefault(
                                       e =>
                                           e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                           _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null)
                    {
                        return;
                    }
                    

                    var anticipSt = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2");
                    var hasAnticipation2 = anticipSt != null;
                    var nameOfAnim = "anticipation";

                    if (reelWithStb.Count > 0)
                    {
                        if (reelWithStb.Contains(reel) & hasAnticipation2)
                            nameOfAnim = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);                    

                    // Holds the final frame on screen until the Done handler removes this
                    // component.
                    entity.AddComponent("KeepLastAnimationFrame", true);

                    _reelsEngine.StartAnimation(entity, nameOfAnim);

                    // Declared before it is assigned so the handler can unsubscribe itself and so
                    // run only once.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(nameOfAnim).EnterAction.Done -= doneAction;

                        _respinIconsComponent.RemoveLongIconsONStbFinished(reel, line);

                        _reelsEngine.StopAnimation(entity, nameOfAnim);

                        entity.RemoveComponent("KeepLastAnimationFrame");
                    };
                    
                    // Subscribes to Done on the same state the animation was started with, either
                    // anticipation or anticipation2.
                    entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(nameOfAnim).EnterAction.Done += doneAction;

                    // Counted after subscribing; the matching decrement is in the handler, and
                    // Stopping and ImmediatelyStop stay gated until the two balance.
                    AnimationCounter += 1;
                }
            };
        }
    }
}
