/*
 * Plays anticipation animations on stopped icons whose symbol the spin response marks as part of a
 * "Net" group, and makes the stop states wait until those animations end. A handler on the reels
 * engine's EntityDirectionChanged event checks each cell, finds the matching icon entity, starts
 * its animation and raises AnimationCounter. Each animation lowers the counter when its state's
 * EnterAction finishes. Stopping and ImmediatelyStop wait on a counter of zero, and Stopping then
 * clears the list of reels that have already animated in this spin.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Components;
using Pulse.Scene;
using reelengine.pcl;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185
{
    public class Game185SingleSceneIconStopBehaviourWithFSSupportProvider: SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        private Node _gameNode;

        public Game185SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            _gameNode = container.GetService<ISlotGame>().GameNode;
        }

        protected override void CreateSubscriptions()
        {
            List<int> reelWithStb = new List<int>();
            // The condition is appended after the existing enter action, so the stop goes on only
            // once every started anticipation has lowered AnimationCounter back to zero.
            _gameStateMachine.Stopping.EnterAction = new Pulse.Actions.SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // The clear runs after the wait, so the next spin starts with no reel marked as
            // already animated.
            _gameStateMachine.Stopping.EnterAction = new Pulse.Actions.SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));
            _gameStateMachine.ImmediatelyStop.EnterAction = new Pulse.Actions.SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Out-of-range reel or line indexes, or no response yet, are ignored because
                // ViewReels is indexed directly below.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1 || _gameStateMachine.CurrentResponse == null)
                    return;
                var config = GetAnticipationConfig();
                int position = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(position))
                    return;
                if (config.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel, line))
                {
                    // The icon entity is picked by matching its DrawableIndex to the response
                    // symbol; with no match the event is dropped and the counter is left
                    // untouched.
                    Entity reelStopEntity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e =>
                        e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (reelStopEntity == null)
                    {
                        return;
                    }

                    if (_disableSingleSpinningDuringStb && reelStopEntity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        reelStopEntity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }
                    
                    // The icon may define a second anticipation state; without it every icon uses
                    // plain "anticipation".
                    var withSecondAnitication = reelStopEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById("anticipation2") != null;
                    var state = "anticipation";
                    // The second matching icon on a reel already in the list gets "anticipation2",
                    // if it has that state. Every other case appends the reel, so a reel can
                    // appear in the list more than once.
                    if (reelWithStb.Count != 0 )
                    {
                        if (reelWithStb.Contains(reel) && withSecondAnitication)
                            state = "anticipation2";
                        else reelWithStb.Add(reel);
                    } 
                    else
                    reelWithStb.Add(reel);
                    
                    // Symbols 1 and 21 still animate but do not switch the frame_{position} node
                    // into anticipation.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] != 1 &&
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line] != 21)
                    {
                        _gameNode.FindById($"frame_{position}").StateMachine.SwitchToState("anticipation");
                    }
                    
                    _reelsEngine.StartAnimation(reelStopEntity, state);

                    // Declared as null first so the lambda can refer to itself and unsubscribe,
                    // which makes it run once per started animation.
                    System.Action doneAction = null;

                    doneAction = () =>
                    {
                        AnimationCounter--;
                        reelStopEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                            .StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                        _reelsEngine.StopAnimation(reelStopEntity, state);
                    };
                    reelStopEntity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                        .FindStateById(state).EnterAction.Done += doneAction;

                    // Raised after the Done handler is attached. Each increment is matched by the
                    // single decrement in doneAction.
                    AnimationCounter++;
                }
            };
        }
        
        /// <summary>
        /// Returns true only if a "Net" group covers this cell. For a Move group the cell must be
        /// in PreviousPositions, and for a New or Sticky group it must be in Positions. For
        /// example, position 7 listed only in a Move group's Positions gives false.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel, int line)
        {
            // With no special groups, or none of type "Net", no icon gets a stop behaviour.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net")) return false;

            var position = _reelsEngine.GetPosition(reel, line);
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && g.SubType == "Move" && g.PreviousPositions.Contains(position)))
            {
                return true;
            }
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Net" && (g.SubType == "New" || g.SubType == "Sticky") && g.Positions.Contains(position)))
            {
                return true;
            }

            return false;
        }
    }
}
