/*
 * Plays anticipation animations on icons as they land. An icon animates when it is a
 * stop-behaviour icon that can still win, or when its position is in a "Watermark" group.
 * AnimationCounter counts animations still playing. The Stopping and ImmediatelyStop states are
 * extended to wait until it drops to zero. reelWithStb records reels that landed a watermark and
 * is cleared after each stop wait.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    internal class Game175SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        public Game175SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
        }

        protected override void CreateSubscriptions()
        {
            var reelWithStb = new List<int>();
            
            // The condition holds the Stopping state until every icon animation started below has
            // raised Done.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
             // Clearing comes after the wait, so the watermark reels recorded for this spin are
             // dropped before the next spin.
             _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear()));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Ignores positions outside the reel grid, for example reel 5 when ReelCount is 5,
                // and events before any response exists.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1 || _gameStateMachine.CurrentResponse == null)
                {
                    return;
                }

                var anticipationConfig = GetAnticipationConfig();
                var pos = _reelsEngine.GetPosition(reel, line);

                if (_skipPositions != null && _skipPositions.Contains(pos))
                {
                    return;
                }

                // The watermark check is made per position: only a group that contains this exact
                // cell counts.
                var watermarkGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Watermark" && x.Positions.Contains(pos));
                var hasWatermarkOnReel = watermarkGroup != null;

                // && binds tighter than ||, so this reads as (stop-behaviour icon and win
                // possible) or watermark at this cell.
                if (anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel) || hasWatermarkOnReel)
                {
                    // Finds the landed entity that shows the response symbol; if none matches,
                    // nothing animates.
                    var buffIcon = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if(buffIcon == null)
                    {
                        return;
                    }

                    if (_disableSingleSpinningDuringStb && buffIcon.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        buffIcon.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }

                    var  hasAnticipation2 = buffIcon.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;


                    // Chooses the state in order: "anticipation" by default, "anticipation_stb"
                    // for a watermark, otherwise "idleIn" when reels 1 and 2 both show symbol 1
                    // and this is not reel 3. Reel 3 then takes "anticipation_3" if the icon has
                    // that state, even over a watermark.
                    var state = "anticipation";

                    if (hasWatermarkOnReel)
                    {
                        state = "anticipation_stb";
                        // Every branch records the reel or leaves it recorded, and the state stays
                        // "anticipation_stb" in each case.
                        if (reelWithStb.Count == 0)
                        {
                            reelWithStb.Add(reel);
                        }
                        else if (reelWithStb.Contains(reel) && hasAnticipation2)
                        {
                            state = "anticipation_stb";
                        }
                        else
                        {
                            reelWithStb.Add(reel);
                        }
                    }
                    else if (_gameStateMachine.CurrentResponse.ViewReels[1].Contains(1) && _gameStateMachine.CurrentResponse.ViewReels[2].Contains(1) && reel != 3)
                    {
                        state = "idleIn";
                    }

                    if (reel == 3 && buffIcon.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation_3") != null)
                    {
                        state = "anticipation_3";
                    }

                    // The icon only animates if it defines the chosen state; "stb" states switch
                    // state directly, and the others start an animation.
                    if (buffIcon.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state) != null)
                    {
                        if (state.Contains("stb")) (_reelsEngine as MultiSceneReelsEngineV2).SwitchIconToState(buffIcon, state);
                        else _reelsEngine.StartAnimation(buffIcon, state);
                    }

                    var reel1 = reel;
                    Action doneAction = null;
                    // doneAction is declared before it is assigned so the lambda can unsubscribe
                    // itself at its end and run only once.
                    doneAction = () =>
                    {
                        // Balances the increment made when the handler was attached, letting the
                        // stop conditions pass once all animations finish.
                        AnimationCounter--;

                        // The animation keeps running in the reels 1 and 2 symbol-1 case when this
                        // icon is not on reel 3.
                        if (!(_gameStateMachine.CurrentResponse.ViewReels[1].Contains(1) && _gameStateMachine.CurrentResponse.ViewReels[2].Contains(1) && reel1 != 3))
                        {
                            _reelsEngine.StopAnimation(buffIcon, state);
                        }

                        // An icon whose drawable is not 1 stops animating and is left in
                        // "watermark_on".
                        if (buffIcon.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 1)
                        {
                            _reelsEngine.StopAnimation(buffIcon, state);

                            (_reelsEngine as MultiSceneReelsEngineV2).SwitchIconToState(buffIcon, "watermark_on");

                        }

                        buffIcon.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };

                    // The handler is attached and the counter raised only when the state exists,
                    // so every increment has a matching Done.
                    if (buffIcon.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state) != null)
                    {
                        buffIcon.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                        AnimationCounter++;
                    }
                }
            };
        }
    }
}
