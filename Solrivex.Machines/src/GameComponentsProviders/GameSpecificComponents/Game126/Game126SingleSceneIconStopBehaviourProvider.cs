/*
 * Plays anticipation animations on certain final icons as the reels stop, and holds the stop
 * states until those animations have ended. Each time a reel entity changes direction on the
 * visible 5×3 area, the final icon id at that cell is read from the current response. Ids 13 to 18
 * start an animation and increase AnimationCounter, and the animation's Done handler decreases it
 * again. The Stopping and ImmediatelyStop enter actions are extended so they wait until the
 * counter is back at zero. Stopping then clears the per-spin record of reels that already played
 * an animation.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Logging;
using Solrivex.Machines.Slots.GameComponentsProviders;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameConfig;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game126SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;

        protected IAnticipationConfig _anticipationConfig;
        private reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private ServiceContainer _container;

        /// <summary>
        /// Counts the anticipation animations still running. It is public and shared by the wait
        /// conditions and every Done handler.
        /// </summary>
        public int AnimationCounter = 0;

        public Game126SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;

            _iconResourceProvider = Container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

            CreateSubscriptions();
        }

        protected void CreateSubscriptions()
        {
            // Records the reels that have already played an animation this spin. It is captured by
            // the handler below and cleared on Stopping.
            var reelWithStb = new List<int>();
            Index drawable = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            // Appends the wait after the existing enter action, so the stop proceeds only once
            // AnimationCounter reaches 0.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(()=>AnimationCounter==0));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(()=>AnimationCounter==0));
            // Wraps the action already extended above, so the reel record is cleared only after
            // the counter wait has passed.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(()=>reelWithStb.Clear(), true));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Ignores cells outside reels 0 to 4 and rows 0 to 2, and any call made before a
                // response exists.
                if (reel >= 0 && reel <= 4 && line >= 0 &&
                    line < 3 
                    && _gameStateMachine.CurrentResponse != null)
                {
                    int position = _reelsEngine.GetPosition(reel, line);
                    int finalIconId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                    switch (finalIconId)
                    {
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 18:
                        {
                            var entity = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
                            // Leaves the handler with no animation and no counter change when no
                            // entity is headed for that position.
                            if (entity == null)
                                return;
                            // The first matching icon on a reel plays "anticipation" and later
                            // ones on the same reel play "anticipation2". For example, icons 14
                            // and 16 on reel 2 rows 0 and 2 play "anticipation" and then
                            // "anticipation2".
                            string state = "anticipation";
                            if (reelWithStb.Count != 0)
                                if (reelWithStb.Contains(reel)) 
                                    state = "anticipation2";
                                else
                                    reelWithStb.Add(reel);
                            else
                                reelWithStb.Add(reel);

                            _reelsEngine.StartAnimation(entity, state);
                            // Declared as null first so the lambda can refer to itself and remove
                            // its own subscription when it runs.
                            System.Action doneAction = null;
                            doneAction = () =>
                            {
                                // Decrements the counter, stops the animation and unsubscribes, so
                                // each start is balanced by one decrement.
                                AnimationCounter--;
                                _reelsEngine.StopAnimation(entity, state);
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                            };
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                            // Incremented after the Done subscription, so the Stopping and
                            // ImmediatelyStop waits now hold until this animation is done.
                            AnimationCounter++;
                            break;
                        }
                    }
                }
            };
        }
    }
}
