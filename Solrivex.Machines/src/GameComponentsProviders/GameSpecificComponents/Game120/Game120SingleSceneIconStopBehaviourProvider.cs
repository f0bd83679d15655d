/*
 * Plays anticipation animations on icons each time a reel changes direction, and makes the
 * stopping and immediate-stop states wait until every started animation has finished. A shared
 * counter goes up when an animation starts and down when the animated state's enter action reports
 * done; condition actions appended to both states wait for it to reach zero. Whether an icon
 * animates depends on its symbol id in the current response's view reels, on whether a win is
 * still reachable under the anticipation config, and on positions the frozen wild provider
 * reports.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWild;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game120SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;
        protected Game120MultiSceneFrozenWildAnimationProvider _frozenProvider;
        protected ServiceContainer _container;

        /// <summary>
        /// Count of anticipation animations started and not yet done; both stop states wait for it
        /// to be zero.
        /// </summary>
        public int AnimationCounter = 0;

        public Game120SingleSceneIconStopBehaviourProvider(ServiceContainer container)
            : base(container)
        {
            _container = container;
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _frozenProvider = container.GetService<MultiSceneFrozenWildAnimationProvider>()
                          as Game120MultiSceneFrozenWildAnimationProvider;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;

            CreateSubscriptions();
        }

        protected virtual void CreateSubscriptions()
        {
            // The wait is appended after whatever enter action Stopping already has, so the
            // existing behaviour runs first.
            _gameStateMachine.Stopping.EnterAction = new Pulse.Actions.SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );

            // Reels that already have an anticipation in this spin; it is cleared at the end of
            // Stopping's enter action, after the counter wait.
            var reelWithStb = new List<int>();

            _gameStateMachine.Stopping.EnterAction = new Pulse.Actions.SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new Pulse.Actions.Interval.FuncIntervalAction(() => reelWithStb.Clear(), true)
            );

            _gameStateMachine.ImmediatelyStop.EnterAction = new Pulse.Actions.SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0)
            );


            _reelsEngine.ReelDirectionChanged += reel =>
            {
                // Scans every line of the reel that changed direction.
                for (var line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
                {
                    if ((_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 16 ||
                          _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 17) &&
                          IsFCWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel) &&
                          !_frozenProvider.GetFrozenPositions().Contains((int)(reel + line * _reelsEngine.ReelConfig.ReelCount)) ||
                        (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 12 ||
                          _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 13) &&
                          !_frozenProvider.GetFrozenPositions().Contains((int)(reel + line * _reelsEngine.ReelConfig.ReelCount)) ||
                        (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 1 ||
                          _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 31 ||
                          _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 32 ||
                          _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 33) &&
                          IsWinScatterPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        // Picks the stopped entity at this cell whose DrawableIndex equals the
                        // symbol id; if none is found, nothing animates.
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line, false)
                                      .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                          _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                        if (entity != null)
                        {
                            var hasAnticipation2 = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById("anticipation2") != null;
                            // The first qualifying icon on a reel plays anticipation and records
                            // the reel; a later one on a recorded reel plays anticipation2 if its
                            // state machine has that state, otherwise anticipation again.
                            var state = "anticipation";
                            if (reelWithStb.Count != 0)
                            {
                                if ((reelWithStb.Contains(reel)) & hasAnticipation2)
                                    state = "anticipation2";
                                else
                                    reelWithStb.Add(reel);
                            }
                            else
                                reelWithStb.Add(reel);

                            _reelsEngine.StartAnimation(entity, state);

                            // Declared before it is assigned so the lambda can unsubscribe itself
                            // after its first call, which makes each started animation decrement
                            // the counter exactly once.
                            Action doneAction = null;
                            doneAction = () =>
                            {
                                AnimationCounter--;
                                _reelsEngine.StopAnimation(entity, state);

                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                    .StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                            };

                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                            AnimationCounter++;
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The reel is incremented first, so icons 16 and 17 are counted on reels 0 through the
        /// given reel inclusive. The configured stop-behaviour reels for this symbol that are at
        /// least that incremented value are counted next. A win stays possible when 5 minus the
        /// icon count is at most three times that reel count, e.g. 2 icons and 1 reel give 3 &lt;=
        /// 3, true.
        /// </summary>
        protected bool IsFCWinPossible(int symbolId, int reel)
        {
            reel++;

            var response = _gameStateMachine.CurrentResponse;
            var fullScreenIconsCount = 0;

            for (int i = 0; i < reel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    if (response.ViewReels[i][j] == 17 || response.ViewReels[i][j] == 16)
                    {
                        fullScreenIconsCount++;
                    }
                }
            }

            var miniMum = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            if ((5 - fullScreenIconsCount) <= miniMum * 3)
                return true;

            return false;
        }

        /// <summary>
        /// Ids 31, 32 and 33 use the config entry of 1, but only id 1 is counted on the reels up to
        /// and including this one. The result is true when 3 minus that count is at most the
        /// remaining configured reels plus one, e.g. 1 scatter and 1 reel give 2 &lt;= 2.
        /// </summary>
        protected virtual bool IsWinScatterPossible(int symbolId, int reel)
        {
            reel++;

            var response = _gameStateMachine.CurrentResponse;
            var scatterCount = 0;

            symbolId = symbolId == 31 ||
                       symbolId == 32 ||
                       symbolId == 33 ? 1 : symbolId;

            for (int i = 0; i < reel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    if (response.ViewReels[i][j] == 1)
                        scatterCount++;
                }
            }

            var miniMum = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel) + 1;

            if ((3 - scatterCount) <= miniMum)
                return true;

            return false;
        }
    }
}
