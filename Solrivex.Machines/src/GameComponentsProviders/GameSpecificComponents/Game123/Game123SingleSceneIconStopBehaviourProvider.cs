/*
 * Plays anticipation animations on certain symbols as each reel position settles, and holds the
 * game's stopping states until those animations finish. CreateSubscriptions runs once from the
 * constructor. It appends a wait for AnimationCounter to reach zero to the Stopping and
 * ImmediatelyStop enter actions, clears the per-spin reel list on Stopping, and handles
 * EntityDirectionChanged. That handler reads the symbol id for the reel and line from the current
 * response's ViewReels, starts an animation on the icon entity at that position, and increments
 * AnimationCounter. The animation state's Done event then decrements the counter and stops the
 * animation.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Actions;
using Pulse.Actions;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using System;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game123SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private ServiceContainer _container;

        /// <summary>
        /// Counts anticipation animations that have started but whose Done has not yet fired; both
        /// stopping states wait until it is back to 0.
        /// </summary>
        public int AnimationCounter = 0;

        public Game123SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _iconResourceProvider = Container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            
            CreateSubscriptions();
        }

        protected void CreateSubscriptions()
        {
            var reelWithStb = new List<int>();
            var drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");

            // Wrapping the existing enter action keeps it and appends a ConditionAction, so
            // Stopping does not complete until the counter is back to 0.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            
            // Appended after the wait, so the reel list is cleared only once the animations have
            // finished, ready for the next spin; ImmediatelyStop gets no such clear.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => reelWithStb.Clear()));
            
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (reel < 0 || reel > 4 || line < 0 || line >= 3 || _gameStateMachine.CurrentResponse == null)
                    return;
            
                var position = _reelsEngine.GetPosition(reel, line);
                var id = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                // Only the listed symbol ids animate; any other id leaves the switch with no
                // effect.
                switch (id)
                {
                    case 14:
                    case 15:
                    case 16:
                    case 24:
                    case 25:
                    case 26:
                    case 34:
                    case 35:
                    case 36:
                    case 45:
                    case 46:
                        var entities = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);
                        // Only the first entity whose final position is this one is animated; if
                        // there is none, the handler returns without counting.
                        var entity = entities.FirstOrDefault();
                        if (entity == null)
                            return;

                        var state = "anticipation";
                        // The first hit on a reel uses "anticipation" and records the reel, and
                        // later hits on a recorded reel use "anticipation2". For example, hits on
                        // reel 2, then reel 2, then reel 3 give anticipation, anticipation2,
                        // anticipation.
                        if (reelWithStb.Count != 0)
                        {
                            if(reelWithStb.Contains(reel))
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }
                        else
                            reelWithStb.Add(reel);

                        _reelsEngine.StartAnimation(entity, state);
                        Action doneAction = null;
                        // doneAction is declared as null first so the lambda can refer to itself
                        // and remove itself from Done, which makes it run once per start.
                        doneAction = () =>
                        {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                        // Each increment here is matched by the decrement in doneAction when the
                        // state's enter action reports Done.
                        AnimationCounter++;
                        break;
                }
            };
        }
    }
}
