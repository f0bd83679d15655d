/*
 * Plays anticipation animations on stop-behaviour icons as reels settle, and makes the spin's
 * stopping states wait for them. CreateSubscriptions wraps the Stopping and ImmediatelyStop enter
 * actions so they block until AnimationCounter is zero again. It also hooks two reels-engine
 * events, where each started animation raises the counter and its done handler lowers it.
 * IsWinPossible uses the current response and the anticipation config to decide whether an icon
 * may still form a win.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    public class Game137SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        protected Game137RespinIconsComponent _respinIconsComponent;
        
        public Game137SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container, skipPositions)
        {
            _respinIconsComponent = container.GetService<Game137RespinIconsComponent>();
        }

        protected override void CreateSubscriptions()
        {
            // Reels that already played an anticipation this spin. The handlers below share this
            // list, and it is cleared once Stopping finishes waiting.
            List<int> reelWithStb = new List<int>();
            
            // The original enter action runs first. The sequence then waits until no anticipation
            // is playing before it clears reelWithStb.
            SequenceAction stoppingEnter = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction( ()=> AnimationCounter==0));
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(stoppingEnter, new FuncIntervalAction(()=>reelWithStb.Clear()));
            // Immediate stop waits on the same counter but does not clear reelWithStb.
            SequenceAction stopImmediately = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction( ()=> AnimationCounter==0));
            _gameStateMachine.ImmediatelyStop.EnterAction = stopImmediately;
      
            _reelsEngine.AfterBrakingSystem.EntityStopped += (List<int> position) =>
            {
                int reel = position[0];
                int line = position[1];

                // The same visible-row limit applies in both handlers.
                if (line < 0 || line > 2)           //skip upper and lower scenes
                    return;
                
                _respinIconsComponent.RemoveLongIconsONStbFinished(reel, line, true);
            };
            
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
            
                int pos = _reelsEngine.GetPosition(reel, line);
                
                if (_skipPositions != null && _skipPositions.Contains(pos))
                {
                    return;
                }

                if (line < 0 || line > 2)           //skip upper and lower scenes
                    return;

                // Only stop-behaviour icons that IsWinPossible accepts get an anticipation.
                if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line])
                    && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel, line))
                {
                    // Picks the stopped entity on this cell whose drawable index matches the
                    // response symbol. Without one, nothing is animated.
                    var stopedHouseEntity =
                        _reelsEngine.GetReelStopedEntities(reel, line, false)
                            .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))
                                                 == _gameStateMachine.CurrentResponse.ViewReels[reel][line]
                        );
                    if (stopedHouseEntity == null)
                    {
                        return;
                    }
                        
                    bool additionalStbState = stopedHouseEntity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                    
                    string stopBehaviorStateId = "anticipation";
                    // A second anticipation on the same reel within a spin uses "anticipation2"
                    // when the icon defines that state. Otherwise "anticipation" plays and the
                    // reel is recorded.
                    if (reelWithStb.Count !=0)
                    {
                        if (reelWithStb.Contains(reel) & additionalStbState)
                            stopBehaviorStateId = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);

                    // Keeps the final animation frame visible until the done handler removes this
                    // component.
                    stopedHouseEntity.AddComponent<bool>("KeepLastAnimationFrame", true);

                    _reelsEngine.StartAnimation(stopedHouseEntity, stopBehaviorStateId);
                    Action doneAction = null;
                    // doneAction is declared first so the lambda can unhook itself. It also lowers
                    // the counter, lets long icons be removed, and stops the animation.
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        stopedHouseEntity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(stopBehaviorStateId).EnterAction.Done -= doneAction;
                        _respinIconsComponent.RemoveLongIconsONStbFinished(reel, line, false);
                        _reelsEngine.StopAnimation(stopedHouseEntity, stopBehaviorStateId);
                        stopedHouseEntity.RemoveComponent("KeepLastAnimationFrame");
                    };
                    stopedHouseEntity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(stopBehaviorStateId).EnterAction.Done += doneAction;
                    // Raised after hooking the handler. The wrapped stopping actions wait until
                    // each rise is matched by a done call.
                    AnimationCounter++;
                }
            };
            
        }
        protected virtual bool IsWinPossible(int symbolId, int reel, int line)
        {
            int pos;
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            // During a "freeRespin" free spin, for any event except "started" or "groupSwitched",
            // every stop-behaviour icon counts as able to win.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event != "started" && response.FreeSpinsInfo.Event != "groupSwitched")
            {
                return true;
            }
            
            int simbolOnPreviousReels = 0;
            
            // Without a "Frame" special group, no anticipation is possible.
            if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g=>g.Type == "Frame"))
            {
                return false;
            }

            var houseSpecialGroups = response.SpecialSymbolGroups.Where(g=> g.Type == "Frame");
            
            // Symbol id 1 skips the check that its position lies inside a Frame group.
            if (symbolId != 1)
            {
                pos = _reelsEngine.GetPosition(reel, line);
                if (!houseSpecialGroups.Any(g=>g.Positions.Contains(pos)))
                {
                    return false;
                }
            }
            // Counts earlier reels holding the symbol at least once, not individual icons.
            for (int i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId))
                {
                    simbolOnPreviousReels++;
                }
            }
            
            // Counts configured stop-behaviour reels at or after this one. With a minimum of 3 and
            // reels 0–4, reel 2 has 3 such reels, so it returns true. Reel 3 has only 2, so it
            // returns true only if an earlier reel holds the symbol, since 3 - 1 = 2 is not above
            // 2.
            int winOnMaxReel =_anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                .Count(r=>r >= reel);

            return
                winOnMaxReel >= _anticipationConfig.MinIconsForStopBehavior[
                    _anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
                || !(_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - simbolOnPreviousReels > winOnMaxReel);
        }
    }
}
