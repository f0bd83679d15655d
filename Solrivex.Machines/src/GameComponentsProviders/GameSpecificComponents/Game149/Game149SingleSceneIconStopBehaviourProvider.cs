/*
 * Plays stop-behaviour animations on icons as each reel changes direction while stopping, and
 * holds the Stopping and ImmediatelyStop states until those animations end. On each direction
 * change it walks the reel's lines in the current response and skips configured positions. For
 * icons listed in the anticipation config whose win is still possible, it switches the matching
 * stopped entity to an anticipation state. AnimationCounter rises when a state starts and falls in
 * that state's Done handler, and both stop states wait for it to reach zero.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Scene;
using Pulse.Actions.Interval;
using Pulse.Actions;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    /// <summary>
    /// Шаблон для listener который вызывает stop behavior <br/>
    /// после старта анимации стопа рилов пред StopNodeListener'ом
    /// </summary>
    public class Game149SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly MultiSceneReelsEngineV2 _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;

        protected List<int> _skipPositions;

        /// <summary>
        /// Count of started animations whose Done handler has not run yet; the stop states proceed
        /// only when it is zero.
        /// </summary>
        public int AnimationCounter = 0;

        public Game149SingleSceneIconStopBehaviourProvider(
            ServiceContainer container, 
            List<int> skipPositions = null)
            : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;

            // The list is created once and only refilled through SetSkipPossitions, so skipped
            // positions can change later without replacing it.
            _skipPositions = new List<int>();

            SetSkipPossitions(skipPositions);
            CreateSubscriptions();
        }

        /// <summary>
        /// Replaces the current set rather than adding to it; null just empties the list.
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
            // Reels that have already started an animation during this stop. The list is shared by
            // the handlers below and cleared on Stopping only after every animation has ended.
            var reelWithStb = new List<int>();

            // Stopping runs its earlier action, waits for AnimationCounter to reach 0, and then
            // clears reelWithStb. ImmediatelyStop waits the same way but keeps the list.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0),
                new FuncIntervalAction(() => reelWithStb.Clear(), true));

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
            _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.ReelDirectionChanged += reel =>
            {
                // The line count comes from this reel's column in the current response.
                for (int line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
                {
                    int position = _reelsEngine.GetPosition(reel, line);
                    if (_skipPositions != null && _skipPositions.Contains(position))
                    {
                        continue;
                    }

                    if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel, line))
                    {
                        // Picks the stopped entity at this cell whose drawable matches the
                        // response symbol; if none matches, no animation starts.
                        Entity entity = _reelsEngine
                                        .GetReelStopedEntities(reel, line, false)
                                        .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                                    _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                        if (entity != null)
                        {
                            var isEndState = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById("anticipation2") != null;

                            string state = "anticipation";

                            // The first trigger on a reel plays "anticipation" and records the
                            // reel. A later trigger on a recorded reel plays "anticipation2" only
                            // when the icon node defines that state; otherwise it plays
                            // "anticipation" again.
                            if (reelWithStb.Count != 0)
                            {
                                if (reelWithStb.Contains(reel) & isEndState) state = "anticipation2";
                                else reelWithStb.Add(reel);
                            }
                            else reelWithStb.Add(reel);

                            _reelsEngine.SwitchIconToState(entity, state);

                            // The handler unsubscribes itself on its first Done, so each started
                            // state lowers the counter only once.
                            System.Action doneAction = null;
                            doneAction = () => {
                                AnimationCounter = AnimationCounter - 1;
                                _reelsEngine.StopAnimation(entity, state);
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                            };

                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                            // The counter is raised after subscribing, and the stop states cannot
                            // finish until the handler lowers it.
                            AnimationCounter = AnimationCounter + 1;
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Проверка на возможность выигрыша. 
        /// Выигрыш невозможен, если количество символов на выигршную комбинацию + оставшееся до остановки количество рилов < необходимого для выигрыша количества. 
        /// Или, если количество уже зафиксированных + выпавших + количество досыпаемых движком сомволов < необходимого количества.
        /// </summary>
        /// <param name="symbolId">Id дровабла</param>
        /// <param name="reel">Остановившийся рил</param>
        /// <param name="line">Остановившаяся линия</param>
        /// <returns></returns>
        protected virtual bool IsWinPossible(int symbolId, int reel, int line)
        {
            // symbolId must be one of StopBehaviorIcons, because its index selects the matching
            // minimum and reel list; the caller checks that first.
            var curResponse = _gameStateMachine.CurrentResponse;
            var validCount = 0;
            // The branch for symbol 1 counts earlier reels holding it, one per reel, against
            // configured reels at or after this one. For example, with reels [0,2,4], a minimum of
            // 3, reel 2, and one earlier hit, 2 remain; neither 2 >= 3 nor 3 - 1 > 2 holds, so the
            // result is true.
            if (symbolId == 1)
            {
                // Scatter - special icon requires positions of stopped icons
                for (int i = 0; i < reel; i++)
                {
                    if(curResponse.ViewReels[i].Contains(symbolId))
                    {
                        validCount++;
                    }
                }

                // In free spins the required minimum drops to 1; otherwise the configured minimum
                // for this icon applies.
                int minIconsAmount = curResponse.IsFreeSpins ? 1 : _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
                var remainingIcons = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
                return remainingIcons >= minIconsAmount || !(minIconsAmount - validCount > remainingIcons);
            }

            // if fs round doesn't have stop - so we cannot rely on cur response
            if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return true;
            }

            // Counts the symbol in the first three lines of each earlier reel and in the lines
            // above the current line on this reel.
            for(int i = 0; i <= reel; i++)
            {
                var linesTocheck = (i == reel) ? line : 3;
                for (int lintToCheck = 0; lintToCheck < linesTocheck; lintToCheck++)
                {
                    if(curResponse.ViewReels[i][lintToCheck] == symbolId)
                    {
                        validCount++;
                    }
                }
            }

            var remainingReelSize = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r > reel) * 3 + (2 - line) + 1;
            return remainingReelSize >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || !(_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - validCount > remainingReelSize);
        }
    }
}
