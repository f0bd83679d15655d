/*
 * Extends the single-scene icon stop behaviour with Game157 rules. Whether a stop animation may
 * play on a reel is handed to Game157Constants.IsWinPossible, using the current spin response. How
 * the code waits for those animations depends on the slot API's three-of-a-kind flag: when the
 * flag is off, the anticipation states on every icon with a DrawAnimation component are ended
 * first, and the wait then holds until AnimationCounter drops to zero.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157SingleSceneIconStopBehaviour : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        private IGame157SlotAPI _game157SlotApi;
        public Game157SingleSceneIconStopBehaviour(ServiceContainer container, List<int> skipPositions = null, 
            bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            // The slot API is looked up once here, but WaitTillStbEndIfRequired reads
            // ThreeOfAKindWin each time it runs, so the flag's value at that moment picks the
            // path.
            _game157SlotApi = container.GetService<IGame157SlotAPI>();
        }

        /// <summary>
        /// Without a three-of-a-kind win, running anticipation animations are ended first so that
        /// the counter can reach zero.
        /// </summary>
        private AbstractAction WaitTillStbEndIfRequired()
        {
            if (_game157SlotApi.ThreeOfAKindWin)
            {
                return new ConditionAction(() => AnimationCounter == 0);
            }
            else
            {
                // The reset runs as a single call, and the condition action that follows then
                // polls AnimationCounter until it is zero.
                var actions = new List<AbstractAction>
                {
                    new FuncIntervalAction(ResetAllStbs, true),
                    new ConditionAction(() => AnimationCounter == 0)
                };

                return new SequenceAction(actions);
            }
        }

        private void ResetAllStbs()
        {
            // Only these two state ids are ended; other active states keep running.
            var icons = new[]
            {
                "anticipation", "anticipation2"
            };
            
            Index drawAnimationComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawAnimation");
            // The filter matches entities that have a DrawAnimation component; each one is then
            // expected to carry an IconNode, and entities without one are skipped.
            Filter filter = _reelsEngine.EntityEngine.GetFilterByIndex(new[] { drawAnimationComponentIndex });
            var entities = _reelsEngine.EntityEngine.GetEntities(filter);

            if (entities?.Array != null)
            {
                foreach (var t in entities.Array)
                {
                    var iconNode = t.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));

                    if (iconNode != null)
                    {
                        var activeStates = iconNode.StateMachine.GetActiveStates();
                        foreach (var possibleState in icons)
                        {
                            // State ids are compared with the name list using exact string
                            // equality, so an id that differs only in letter case is not matched.
                            var foundState = activeStates.FirstOrDefault(state => possibleState.Equals(state.Id));
                            if (foundState != null)
                            {
                                // End is called only on states that are currently active and have
                                // an enter action.
                                foundState.EnterAction?.End();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// symbolId is ignored; only the current response and the reel index are used.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            return Game157Constants.IsWinPossible(_gameStateMachine.CurrentResponse, reel);
        }
    }
}
