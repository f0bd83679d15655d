using System;
using System.Collections.Generic;
using Pulse;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameConfig;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.EntityComponents;

#pragma warning disable CS0693 // Type parameter has the same name as the type parameter from outer type

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    public class Game125SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly MultiSceneReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;

        /// <summary>
        /// Number of anticipation animations in progress. Two entered animations make it 2, and
        /// each Done handler lowers it, so stopping continues only after the last one finishes.
        /// </summary>
        public int AnimationCounter = 0;

        public Game125SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
            // Precondition: the game engine must be a MultiSceneReelsEngine, or this field is null
            // and the handler below fails.
            _reelsEngine = (container.GetService<ISlotGameEngineProvider>().GameEngine as
                MultiSceneReelsEngine);

            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            CreateSubscriptions();
        }

        /// <summary>
        /// Called from the base-chained constructor, so an override runs before any derived
        /// constructor body has set that class's fields.
        /// </summary>
        protected virtual void CreateSubscriptions()
        {
            // Reels that have already started an anticipation this spin. The lambdas below capture
            // this list and share it.
            var reelWithStb = new List<int>();
            // Wrapping keeps the state's existing enter action and then blocks until
            // AnimationCounter is 0.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
	            _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );
            // The second wrap runs after the wait, so the reel list is cleared only once every
            // animation is done, ready for the next spin.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
	            _gameStateMachine.Stopping.EnterAction,
	            new FuncIntervalAction(() => reelWithStb.Clear(), true)
            );
            // ImmediatelyStop waits for animations the same way but does not clear the reel list.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );


            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (line < 0 || line > 2) return;

                if (_anticipationConfig
                     .StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line])
                    && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                {
                    // Picks the stopped entity whose DrawableIndex equals the response symbol at
                    // that cell, and gives up if none matches.
                    var entity = _reelsEngine
                        .GetReelStopedEntities(reel, line)
                        .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                             _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null) return;

                    var entityNode = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                    _reelsEngine.SwitchIconToState(entity, "default");

                    var isAnticipation2Exist = entityNode.StateMachine.FindStateById("anticipation2") != null;
                    var state = "anticipation";

                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) && isAnticipation2Exist)
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                    {
                        reelWithStb.Add(reel);
                    }

                    // Declared null first so the lambda can refer to itself and unsubscribe, which
                    // makes it a one-shot handler.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entityNode.StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };
                    entityNode.StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                    Action enterAction = null;
                    // The counter is raised on state entry rather than at StartAnimation, so an
                    // animation that never enters its state does not hold stopping.
                    enterAction = () =>
                    {
                        AnimationCounter++;
                        entityNode.StateMachine.FindStateById(state).Entering -= enterAction;
                    };
                    entityNode.StateMachine.FindStateById(state).Entering += enterAction;

                    //зато ставим признак SingleSpinningIndex, чтобы нельзя было наложить другую анимацию или смену состояния поверх анимации с ожиданием.
                    entity.AddComponent(ComponentNames.SingleSpinningIndex, false);
                    // Started after both handlers are attached, so neither the Entering nor the
                    // Done event is missed.
                    _reelsEngine.StartAnimation(entity, state);

                }
            };
        }

        /// <summary>
        /// Counts earlier reels whose view holds the symbol, plus configured stop-behaviour reels
        /// from this reel on. Since the found count is never negative, the two clauses together
        /// reduce to remaining + found ≥ minimum. Example: minimum 3, reels {0, 2, 4}, checking
        /// reel 2 with the symbol on reel 0: found 1, remaining 2, 3 ≥ 3 → true.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            var response = _gameStateMachine.CurrentResponse;
            var notLoadedCount = 0;
            for (var i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId))
                {
                    notLoadedCount++;
                }
            }

            // The symbol's index in StopBehaviorIcons picks its per-icon lists. The caller has
            // already checked membership, so the index is not -1.
            var iconStopBehaviourReels =
                _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];

            var remainsNotLoadedCount = iconStopBehaviourReels.Count(r => r >= reel);

            return remainsNotLoadedCount >=
                   _anticipationConfig.MinIconsForStopBehavior[
                                                                   _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                                                               || !(_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                                                               - notLoadedCount > remainsNotLoadedCount);
        }
    }
}
