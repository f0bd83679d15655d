/*
 * Drives the stop-behaviour animations for icons as reels land. CreateSubscriptions extends the
 * Stopping and ImmediatelyStop enter actions so both wait until AnimationCounter is zero, then
 * subscribes to EntityDirectionChanged. On each change it resets icons with drawable index 2 or 22
 * outside the visible rows to their default animation. A stop-behaviour icon that can still win
 * and sits in the visible rows starts its anticipation animation, raising the counter until that
 * state's enter action reports done. reelWithStb is shared by these closures and cleared on each
 * Stopping entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164SingleSceneIconStopBehaviourWithFsSupportProvider : Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        //---------------------------------------
        public Game164SingleSceneIconStopBehaviourWithFsSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false)
            : base(container,skipPositions, disableSingleSpinningDuringStb)
        {
        }

        //---------------------------------------
        protected override void CreateSubscriptions()
        {
            // Captured by the handlers below, so it keeps its contents across events until the
            // Stopping enter action clears it.
            List<int> reelWithStb = new List<int>();
            
            // Appended after the existing enter action, so stopping holds until every started
            // animation has finished and only then clears the reel list.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear()));
           _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (_gameStateMachine.CurrentResponse == null)
                    return;
                var entities = _reelsEngine.GetReelStopedEntities(reel, line, false);
                foreach (var entity in entities)
                {
                    var iconIdx = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // Icons with drawable index 2 or 22 outside the visible rows are started and
                    // stopped on "default" at once, leaving them in their default animation.
                    if (!IsViewSector(line) && (iconIdx == 2 || iconIdx == 22))
                    {
                        _reelsEngine.StartAnimation(entity, "default");
                        _reelsEngine.StopAnimation(entity, "default");
                    }
                }
                // Stop animations only apply to cells inside the reel grid.
                if (reel > -1 && reel <= _reelsEngine.ReelConfig.ReelCount - 1 && line > -1 && line <= _reelsEngine.ReelConfig.LineCount - 1)
                {
                    var config = GetAnticipationConfig();

                    var position = _reelsEngine.GetPosition(reel, line);

                    if (_skipPositions != null && _skipPositions.Contains(position))
                        return;

                    if (config.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                    {
                        if (!IsViewSector(line))
                            return;

                        // Picks the stopped entity whose drawable index matches the response's
                        // symbol at this cell; if none matches, nothing starts and the counter is
                        // unchanged.
                        var entity = _reelsEngine
                                    .GetReelStopedEntities(reel, line, false)
                                    .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))
                                                        == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                        if (entity == null)
                        {
                            return;
                        }

                        var singleSpinningDisabled = false;
                        if (_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                        {
                            singleSpinningDisabled = true;
                            entity.Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                        }

                        bool multipleAnimations = (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null);

                        string state = "anticipation";

                        // The first reel seen is recorded with "anticipation". A reel already
                        // recorded uses "anticipation2" when the icon has that state; otherwise
                        // the reel is recorded again and keeps "anticipation". Example: two stop
                        // icons with "anticipation2" landing on reel 3 play "anticipation" then
                        // "anticipation2".
                        if (reelWithStb.Count == 0)
                        {
                            reelWithStb.Add(reel);
                        }
                        else
                        {
                            if (reelWithStb.Contains(reel) & multipleAnimations)
                                state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        }

                        _reelsEngine.StartAnimation(entity, state);
                        
                        // Declared before assignment so the handler can unsubscribe itself; each
                        // subscription therefore decrements the counter once.
                        Action doneAction = null;
                        doneAction = () =>
                        {
                            AnimationCounter--;

                            _reelsEngine.StopAnimation(entity, state);
                            entity
                                .Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine
                                .FindStateById(state)
                                .EnterAction.Done -= doneAction;
                        };
                        entity
                            .Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine
                            .FindStateById(state)
                            .EnterAction.Done += doneAction;
                        // Counted after subscribing; the waits added to Stopping and
                        // ImmediatelyStop hold until the done handler brings it back to zero.
                        AnimationCounter++;
                    }
                }
            };
        }

        //---------------------------------------
        private bool IsViewSector(int line)
        {
            // Same four-row window as the anticipation provider: CollectCount 0 gives rows 6–9, 1
            // gives 4–7, 2 gives 2–5, 3 gives 0–3, and rows 6–9 with no Stage group.
            var stageGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");
            if (stageGroup != null)
            {
                if ((stageGroup.CollectCount ?? 0) == 0 && line >= 6 && line < 10)
                    return true;
                if (stageGroup.CollectCount == 1 && line >= 4 && line < 8)
                    return true;
                if (stageGroup.CollectCount == 2 && line >= 2 && line < 6)
                    return true;
                if (stageGroup.CollectCount == 3 && line >= 0 && line < 4)
                    return true;
            }
            else
            {
                if (line > 5 && line < 10)
                    return true;
                return false;
            }
            return false;
        }

    }
}
