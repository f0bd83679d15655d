/*
 * Plays anticipation animations on stop-behaviour icons as each reel changes direction, but only
 * while a win with that icon is still reachable. The constructor reads the anticipation config,
 * stores the skip positions and then wires up the state machine and the reel event.
 * AnimationCounter goes up for each animation started and down in the animation's done handler.
 * The Stopping and ImmediatelyStop entry actions are extended with a condition that the counter is
 * zero. A reel list is cleared on each Stopping entry and records which reels have already played
 * in the current spin.
 */
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;

        protected IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// Holds positions as returned by _reelsEngine.GetPosition; icons at these positions never
        /// animate.
        /// </summary>
        protected List<int> _skipPositions;
        public int AnimationCounter = 0;
        
        public SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _skipPositions = new List<int>();
            SetSkipPossitions(skipPositions);
            CreateSubscriptions();
        }

        

        /// <summary>
        /// Replaces the whole list, and a null argument leaves it empty.
        /// </summary>
        public void SetSkipPossitions(IEnumerable<int> skipPossitions)
        {
            _skipPositions.Clear();
            if (skipPossitions != null)
            {
                _skipPositions.AddRange(skipPossitions);
            }
        }

        protected virtual void CreateSubscriptions()
        {
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // Captured by the lambdas below, so it lives across spins and is reset only by the
            // clear action on Stopping entry.
            List<int> reelWithStb = new List<int>();
            // Appended after the zero-counter condition, so the reel list is cleared only after
            // that step in the sequence.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(()=> reelWithStb.Clear(), true));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.ReelDirectionChanged += reel =>
            {
                // Walks every visible line of the reel that changed direction, using the symbols
                // in the current response.
                for (int line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
                {
                    int position = _reelsEngine.GetPosition(reel, line);
                    if (_skipPositions != null && _skipPositions.Contains(position))
                    {
                        continue;
                    }

                    // The symbol must be listed in StopBehaviorIcons before IsWinPossible runs,
                    // because that method looks the symbol up by its index in that list.
                    if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        // Takes the stopped entity in this cell whose DrawableIndex matches the
                        // response symbol, and skips the cell when no entity matches.
                        Entity entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                        if (entity == null) continue;
                        bool hasSecondAnimation = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).
                            StateMachine.FindStateById("anticipation2") != null;

                        var state = "anticipation";
                        // A reel's first trigger in a spin plays "anticipation" and records the
                        // reel. A later trigger on a recorded reel plays "anticipation2" if the
                        // icon has that state. For example, two matching icons on reel 2 play
                        // "anticipation" and then "anticipation2".
                        if (reelWithStb.Count != 0)
                        {
                            if (reelWithStb.Contains(reel) && hasSecondAnimation)
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }
                        else
                            reelWithStb.Add(reel);
                        _reelsEngine.StartAnimation(entity, state);

                        // The handler is declared null first so that the lambda can refer to
                        // itself and unsubscribe after one run.
                        System.Action doneAction = null;
                        doneAction = () =>
                        {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).
                                StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).
                            StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                        // The counter stays raised until the state's Done event fires and the
                        // handler above decrements it.
                        AnimationCounter++;
                    }
                }
            };
        }


        /// <summary>
        /// Counts the earlier reels 0 to reel-1 that contain the symbol (one per reel, not per
        /// icon) and the configured stop-behaviour reels at or after this reel. The result is true
        /// when the minimum still fits. Example: with a minimum of 3, the symbol on reels 0 and 1,
        /// the current reel 2 and configured reels {0,2,4}, the counts are 2 and 2, and 3 - 2 = 1
        /// &lt;= 2 gives true.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            ISpinResponse currentResponse = _gameStateMachine.CurrentResponse;
            int count = 0;

            for (int i = 0; i < reel; i++)
            {
                if (currentResponse.ViewReels[i].Contains(symbolId))
                {
                    count++;
                }
            }
            int countReelStopBehaviour = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return countReelStopBehaviour >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || (_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - count) <= countReelStopBehaviour;
        }
    }
}
