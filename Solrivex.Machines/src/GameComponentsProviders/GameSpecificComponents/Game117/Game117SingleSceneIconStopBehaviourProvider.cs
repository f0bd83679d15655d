/*
 * Plays anticipation animations on icons with symbol ids 12 to 15 as they land, and counts the
 * animations still running. The constructor takes the reels engine, icon node provider,
 * anticipation config and icon resource provider from the container, then calls
 * CreateSubscriptions. That method extends the Stopping and ImmediatelyStop enter actions with a
 * condition that AnimationCounter is zero, and hooks EntityDirectionChanged. Each animation the
 * handler starts adds one to AnimationCounter, and the completion of the icon state's enter action
 * takes one away. The handler and the Stopping sequence share a list of reels that have already
 * animated.
 */
using ReelEngine.Utils;
using Pulse.Entities;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game117SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
		private ServiceContainer _container;

        public Game117SingleSceneIconStopBehaviourProvider (ServiceContainer container) : base (container) {
			_container = container;
            _reelsEngine = container.GetService<ISlotGameEngineProvider> ().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider> ();
            _anticipationConfig = container.GetService<IGameConfigProvider> ().GameConfig.AnticipationConfig;
            _iconResourceProvider = Container.GetService<IIconResourceProvider> () as IMultiSceneIconResourceProvider;

            // Runs last because the subscriptions read the engine and config fields assigned
            // above.
            CreateSubscriptions ();
		}
        //custom animation for specific symbols and different names of total win state
        public int AnimationCounter = 0;

        protected void CreateSubscriptions()
        {
            // Reels that have already started an anticipation animation in the current stop; the
            // handler below adds to it and the Stopping sequence clears it.
            var reelWithStb = new List<int>();
            var drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            // Puts a condition that AnimationCounter is zero after the existing Stopping enter
            // action, so entering Stopping now also depends on the icon animations counted below.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction, 
                new ConditionAction(() => AnimationCounter == 0)
            );
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                 _gameStateMachine.ImmediatelyStop.EnterAction,
                 new ConditionAction(() => AnimationCounter == 0)
            );

            // Wrapping the already wrapped action puts the clear after the counter condition, so
            // reelWithStb empties only once that step is reached; ImmediatelyStop gets no clear.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => reelWithStb.Clear(), true)
            );

            _reelsEngine.EntityDirectionChanged += (reel, line) => {
                if(reel >= 0 && reel <= 4 && line >= 0 && line < 3 && _gameStateMachine.CurrentResponse != null)
                {
                    var index = _reelsEngine.GetPosition(reel, line);
                    var symbol = _gameStateMachine.CurrentResponse.ViewReels[reel][line];
                    // A symbol from 12 to 15 animates when IsLLWinPossible returns true for its
                    // reel, or whenever the response is in free spins.
                    var doAnimation = new int[] {
                        12,
                        13,
                        14,
                        15
                    }.Contains(symbol) && (IsLLWinPossible(symbol, reel) || base.CurrentResponse.IsFreeSpins);

                    if(doAnimation)
                    {
						// With no entity at that final position the handler returns before
						// changing the counter.
						var entity = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(index).FirstOrDefault();
                        if (entity == null)
                            return;
						
						// In the "freeRespin" free-spin group the entity's SingleSpinningIndex
						// component is set to false before the animation starts.
						if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
							entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
						
						var state = "anticipation";
                        if (reelWithStb.Count > 0)
                        {
                            if(reelWithStb.Contains(reel))
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }
                        else
                            reelWithStb.Add(reel);

                        _reelsEngine.StartAnimation(entity, state);
                        // The handler removes itself when it runs, so each started animation
                        // decrements AnimationCounter once and stops its state once.
                        System.Action doneAction = null;
                        doneAction = () => { 
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };

                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                        //add counter
                        AnimationCounter++;
                    }
                }
            };
        }

        /// <summary>
        /// Counts cells holding symbol 13 on reels 0 through the given reel, since reel is
        /// incremented to an exclusive bound, then counts configured stop-behaviour reels at or
        /// after that bound. It returns true when 6 minus the found count is at most three times
        /// that reel count. Example: reel 2 gives bound 3; if two 13s are found and the list for
        /// symbolId is {1,2,3,4}, two entries are at least 3, and 6 - 2 = 4 &lt;= 6 returns true.
        /// </summary>
        protected bool IsLLWinPossible(int symbolId, int reel)
        {
            reel++;
        

            var response = _gameStateMachine.CurrentResponse;
            int foundedSymbolsCount = 0;

            for (int i = 0; i < reel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    if (response.ViewReels[i][j] == 13)
                    {
                        foundedSymbolsCount++;
                    }
                }
            }

            // symbolId must appear in StopBehaviorIcons, because its position there selects the
            // reel list that is counted.
            int maxSymbolCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
			if(6 - foundedSymbolsCount <= maxSymbolCount * 3)
				return true;
					
            return false;

        }
    }
}
