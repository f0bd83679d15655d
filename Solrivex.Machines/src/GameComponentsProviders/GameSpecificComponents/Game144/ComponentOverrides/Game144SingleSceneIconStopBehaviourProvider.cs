/*
 * Plays anticipation animations on qualifying icons as each reel changes direction while stopping,
 * and holds the stopping states until those animations finish. CreateSubscriptions appends a wait
 * on AnimationCounter reaching zero to both the Stopping and the ImmediatelyStop enter actions.
 * The reel handler raises that counter for each animation it starts, and a one-shot Done handler
 * lowers it again. A list of the reels that have already animated, cleared on Stopping, decides
 * between the first and the second anticipation state. IsWinPossible decides which icons qualify.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using ConditionAction = ReelEngine.Actions.ConditionAction;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    public class Game144SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        private Node _root;

        public Game144SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container, null)
        {
            _root = container.GetService<ISlotGame>().GameNode;
        }

        protected override void CreateSubscriptions()
        {
            // This list is captured by both closures below. It is shared across spins and only
            // emptied when Stopping is entered.
            List<int> reelWithStb = new List<int>();
            // Wrapping the existing enter action keeps its earlier steps and appends a wait, so
            // Stopping does not finish entering while any started animation is still running.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                                                                        new ConditionAction(() => AnimationCounter == 0));
            // This step is appended after the wait, so the list is reset only once the animations
            // are done, ready for the next spin.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                                                                        new FuncIntervalAction(() => reelWithStb.Clear()));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
                                                                               new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.ReelDirectionChanged += reel =>
            {
                for (int line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
                {
                    int position = _reelsEngine.GetPosition(reel, line);
                    if (_skipPositions != null && _skipPositions.Contains(position))
                    {
                        continue;
                    }

                    // If an entity is found for this cell under the "DropDown" filter at the
                    // symbol id plus 40, the cell gets no anticipation.
                    var dropDownEntity = _reelsEngine.GetEntity(reel, line, _gameStateMachine.CurrentResponse.ViewReels[reel][line] + 40, "DropDown");
                    if(dropDownEntity != null) continue;

                    if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        // Takes the first stopped entity on this cell whose drawable index equals
                        // the symbol in the result. If there is none, nothing is animated.
                        Entity entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e =>
                                 e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine
                                    .CurrentResponse.ViewReels[reel][line]);

                        if (entity == null)
                        {
                            continue;
                        }

                        var hasSecondAnticipation = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;

                        string state = "anticipation";
                        // The first animated icon of a spin records its reel and plays
                        // "anticipation". A later icon on a reel that is already recorded plays
                        // "anticipation2" if its state machine defines that state; otherwise its
                        // reel is added again and it plays "anticipation". For example, two icons
                        // on reel 1 get "anticipation" and then "anticipation2".
                        if (reelWithStb.Count == 0)
                        {
                            reelWithStb.Add(reel);
                        }
                        else
                        {
                            if (reelWithStb.Contains(reel) && hasSecondAnticipation)
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }

                        _reelsEngine.StartAnimation(entity, state);

                        Action doneAction = null;
                        // The delegate is declared before it is assigned so that the lambda can
                        // remove itself. It therefore runs once: it lowers the counter, stops this
                        // animation and unsubscribes.
                        doneAction = () =>
                        {
                            AnimationCounter--;
                            _reelsEngine.StopAnimation(entity, state);
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                              .FindStateById(state).EnterAction.Done -= doneAction;
                        };

                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                              .FindStateById(state).EnterAction.Done += doneAction;

                        // The counter is raised only after the handler is attached. Each raise is
                        // matched by one Done call, and that matching is what releases the
                        // Stopping wait.
                        AnimationCounter++;
                    }
                }
            };
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            switch (symbolId)
            {
                case 1:
                case 11:
                // count2 counts the reels up to and including this one that are fully covered by
                // the symbol. iconsCount counts the configured reels for this symbol from this
                // reel onward. The symbol must be in StopBehaviorIcons, because its index there
                // selects the config rows.
                int count2 = _gameStateMachine.CurrentResponse.ViewReels.Take(reel + 1)
                                           .Count(arg => arg.All(symbol => symbol == symbolId));
                int iconsCount = _anticipationConfig.StopBehaviorReels[
                    _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                                                    .Count(r => r >= reel);

                // The result is true if the remaining reels alone reach the minimum, or if the
                // minimum minus count2 does not exceed them. For example, with a minimum of 3,
                // configured reels {0,2,4} and reel 2, iconsCount is 2: count2=1 gives true, while
                // count2=0 gives false.
                return iconsCount >= _anticipationConfig.MinIconsForStopBehavior[
                           _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
                       !(_anticipationConfig.MinIconsForStopBehavior[
                           _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - count2 > iconsCount);
                case 28:
                    // Symbol 28 qualifies only during free spins past "started" whose name is
                    // "mapfg_3" or "mapfg_super_3".
                    return _gameStateMachine.CurrentResponse.IsFreeSpins
                         && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                         && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "mapfg_3"
                             || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "mapfg_super_3");
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                    return base.IsWinPossible(20, reel);
            }

            return base.IsWinPossible(symbolId, reel);
        }
    }
}
