/*
 * Game-specific variant of the single-scene icon stop behaviour. On each EntityDirectionChanged
 * event for a visible cell, it may start an anticipation animation on that cell's icon and count
 * the running animations; Stopping and ImmediatelyStop get a condition on that count being zero.
 * Cells qualify when their icon is in the anticipation config and a win is still possible, or when
 * they hold one of a fixed set of ids in a "freeRespin" response that is not "started". A list of
 * reels that already showed anticipation, cleared on each Stopping, selects "anticipation2" for
 * repeat hits on the same reel. IsWinPossible applies its own counting rule to icons other than 1.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using metrolog = MetroLog;
    using MetroLog;
    using ReelEngine.Actions;
    using ReelEngine.GameComponents;
    using Pulse.Actions;
    using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using StopBehaviorReels = System.Collections.Generic.List<int>;

    public class Game121SingleSceneStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        private static readonly metrolog.ILogger Log = metrolog.LogManagerFactory.DefaultLogManager.GetLogger("Game121SingleSceneStopBehaviourProvider");

        /// <summary>
        /// Passes null as the second base argument; the behaviour comes from the overrides below.
        /// </summary>
        public Game121SingleSceneStopBehaviourProvider(ServiceContainer container)
            : base(container, null)
        {
        }

        /// <summary>
        /// The handlers below share reelWithStb through closures, so the list lives as long as the
        /// subscriptions do.
        /// </summary>
        protected override void CreateSubscriptions()
        {
            List<int> reelWithStb = new List<int>();

            // Appends a condition on AnimationCounter being zero after the existing Stopping
            // action.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));

            // The reel list is cleared only after that condition, so the list is reset once per
            // Stopping, after the anticipations have ended.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (int reel, int line) =>
            {
                if (reel >= 0 &&
                    reel <= _reelsEngine.ReelConfig.ReelCount &&
                    line >= 0 &&
                    line < _reelsEngine.ReelConfig.LineCount &&
                    _gameStateMachine.CurrentResponse != null)
                {
                    var symbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];

                    if ((_anticipationConfig.StopBehaviorIcons.Contains(symbolId) && IsWinPossible(symbolId, reel))
                    || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == ("freeRespin") && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    (symbolId == 10 || symbolId == 11 || symbolId == 12 || symbolId == 13 || symbolId == 14 ||  symbolId == 17))
                    )
                    {
                        string stateId;
                        Action doneAction;

                        // Picks the stopped entity at the cell whose drawable matches the response
                        // icon; if there is none, no animation starts.
                        Entity entity = _reelsEngine.GetReelStopedEntities(reel, line, false)
                            .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                        if (entity == null)
                        {
                            return;
                        }

                        bool hasAnticipation2 = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById("anticipation2") != null;

                        bool hasAnticipation = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById("anticipation") != null;

                        if (!hasAnticipation) //mistake in configs
                        {
                            Log.Error("Anticipation not exist for icon: " + symbolId);
                            return;
                        }
                        //anticipation
                        {

                            //similar behaviour as standard (when only one scatter in a row used only anticipation stb)
                            //on two scatters in a row each next after first will be anticipation2 if exists
                            stateId = "anticipation";
                            // Example: the first hit on reel 2 adds 2 and uses "anticipation". A
                            // second hit on reel 2 uses "anticipation2" if that state exists. A
                            // hit on reel 3 adds 3 and uses "anticipation".
                            if (reelWithStb.Count != 0)
                            {
                                if (reelWithStb.Contains(reel) && hasAnticipation2)
                                    stateId = "anticipation2";
                                else
                                    reelWithStb.Add(reel);
                            }
                            else
                            {
                                reelWithStb.Add(reel);
                            }
                            _reelsEngine.StartAnimation(entity, stateId);
                        }

                        // Assigning null first lets the lambda refer to itself, so it can
                        // unsubscribe from the state's Done event after one run while decrementing
                        // AnimationCounter.
                        doneAction = null;
                        doneAction = () =>
                        {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, stateId);
                            entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.FindStateById(stateId).EnterAction.Done -= doneAction;
                        };
                        entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById(stateId).EnterAction.Done += doneAction;

                        // Incremented after subscribing, so each start is matched by exactly one
                        // decrement in doneAction.
                        AnimationCounter++;
                        return;
                    }
                }
            };
        }

        /// <summary>
        /// Icon 1 uses the base rule. For other icons, it counts cells holding 10 or 11 on reels 0
        /// through the given reel, then counts this icon's configured stop-behaviour reels at or
        /// after reel + 1. Example: reel 1 with 3 such cells and configured reels {2,3} gives 6 - 3
        /// = 3 &lt;= 2 * 4, so true.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            
            if (symbolId == 1)
            {
                return base.IsWinPossible(symbolId, reel);
            }
            else
            {
                reel = reel + 1;
                var spinResponse = _gameStateMachine.CurrentResponse;
                int counter = 0;
                for (int i = 0; i < reel; i++)
                {
                    for (int r = 0; r < _reelsEngine.ReelConfig.LineCount; r++)
                    {
                        if (spinResponse.ViewReels[i][r] == 10 || spinResponse.ViewReels[i][r] == 11)
                        {
                            counter++;
                        }
                    }
                }
                // The icon's index in StopBehaviorIcons selects the reel list stored at the same
                // index in StopBehaviorReels.
                var lastReelWithSymbolId = _anticipationConfig.StopBehaviorReels[new List<int>(_anticipationConfig.StopBehaviorIcons).ToList().IndexOf(symbolId)];
                
                var lastReelsAvailableForScatterCount = lastReelWithSymbolId.Where(item => item >= reel).Count();
                if ((6 - counter) <= (lastReelsAvailableForScatterCount * 4)) //*4 count of lines on each reel
                    return true;
                else
                    return false;
            }
        }
    }
}
