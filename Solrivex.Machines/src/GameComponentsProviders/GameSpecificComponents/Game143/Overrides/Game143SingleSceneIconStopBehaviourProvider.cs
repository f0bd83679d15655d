/*
 * Plays anticipation animations on stop-behaviour icons for Game143 as each reel changes
 * direction, and holds the stop sequence until they finish. Each animation that starts raises
 * AnimationCounter and its Done handler lowers it, while the Stopping and ImmediatelyStop states
 * wait for the counter to reach zero. A per-stop list of reels lets a second qualifying icon on
 * the same reel use the anticipation2 state when the icon has one. Symbols come from the respin
 * round's view once respins have started, and otherwise from the response.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    public class Game143SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
    {
        public Game143SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container, skipPositions)
        {
        }
        
        protected override void CreateSubscriptions()
        {
            var reelWithStb = new List<int>();
            
            // Appended after the existing enter action, so Stopping goes on only once every
            // anticipation has finished, and then clears the reel list for the next stop.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            
            _reelsEngine.ReelDirectionChanged += (reel) =>
            {
                var viewReels = GetViewReels();

                for (int line = 0; line < viewReels[reel].Count; line++)
                {
                    var position = _reelsEngine.GetPosition(reel, line);
                    if (_skipPositions != null && _skipPositions.Contains(position))
                    {
                        continue;
                    }
                    // An icon qualifies only when it is a configured stop-behaviour icon and
                    // IsWinPossible says enough of that symbol can still land.
                    if (_anticipationConfig.StopBehaviorIcons.Contains(viewReels[reel][line]) && IsWinPossible(viewReels[reel][line], reel))
                    {
                        var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == viewReels[reel][line]);
                        if (entity == null)
                        {
                            continue;
                        }

                        var exist = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                        var state = "anticipation";
                        
                        // The first qualifying icon on a reel records the reel and plays
                        // anticipation; a later one on a recorded reel plays anticipation2 if its
                        // node defines that state.
                        if (reelWithStb.Count != 0)
                        {
                            if (reelWithStb.Contains(reel) & exist)
                                    state = "anticipation2";
                            else
                                reelWithStb.Add(reel);
                        } else reelWithStb.Add(reel);
                        
                        _reelsEngine.StartAnimation(entity,state);
                        // Declared before it is assigned so that the handler can unsubscribe
                        // itself once it has run.
                        System.Action doneAction = null;
                        doneAction = () =>
                        {
                            AnimationCounter -= 1;
                            _reelsEngine.StopAnimation(entity, state);

                            entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        };
                        entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
                        AnimationCounter += 1;
                    }
                }
            };
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var viewReels = GetViewReels();
            var symbolsBeforeCount = 0;
            // Counts the reels to the left of this one that show the symbol, not how many times
            // the symbol appears.
            for (int r = 0; r < reel; r++)
            {
                if (viewReels[r].Contains(symbolId))
                {
                    symbolsBeforeCount++;
                }
            }
            
            // The symbol must be in StopBehaviorIcons, as the caller checks, or IndexOf returns
            // -1. For example, with min 3, stop-behaviour reels [0,2,4], reel 2 and the symbol
            // shown on reel 0: before is 1, reels 2 and 4 give a remaining count of 2, and 3 - 1
            // <= 2 returns true.
            var stopBehaviorOnReelsCount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return stopBehaviorOnReelsCount >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] || _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - symbolsBeforeCount <= stopBehaviorOnReelsCount;
        }

        private List<List<int>> GetViewReels()
        {
            var respinGroup = GameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            return respinGroup?.RespinStarted == true ? respinGroup.CurrentRound.NewViewReels : GameStateMachine.CurrentResponse.ViewReels;
        }
    }
}
