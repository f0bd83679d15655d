/*
 * Helpers that read how long a node's state animation lasts and build an action that switches to
 * that state and waits that long.
 */
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    public static class Game175NodeExt
    {
        internal static int GetStateDuration(this Node node, string sate)
        {
            // Gives 0 when the state is missing or its enter action is not an interval action.
            return (node.StateMachine.FindStateById(sate)?.EnterAction as AbstractIntervalAction)?.Duration ?? 0;
        }

        internal static AbstractAction SwitchStateAndWait(this Node node, string sate)
        {
            return new SequenceAction(
                    new FuncIntervalAction(() => node.StateMachine.SwitchToState(sate)),
                    new EmptyIntervalAction(node.GetStateDuration(sate)));
        }
    }
}
