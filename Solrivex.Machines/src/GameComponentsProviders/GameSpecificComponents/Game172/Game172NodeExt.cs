/*
 * Node helpers that switch to a state and then wait as long as that state's enter action lasts; a
 * missing state or an enter action without a duration counts as zero.
 */
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    public static class Game172NodeExt
    {
        internal static int GetStateDuration(this Node node, string sate)
        {
            return (node.StateMachine.FindStateById(sate)?.EnterAction as AbstractIntervalAction)?.Duration ?? 0;
        }

        /// <summary>
        /// The wait length is read when the sequence is built, but the switch happens only when the
        /// sequence runs.
        /// </summary>
        internal static AbstractAction SwitchStateAndWait(this Node node, string sate)
        {
            return new SequenceAction(
                new FuncIntervalAction(() => node.StateMachine.SwitchToState(sate)),
                new EmptyIntervalAction(node.GetStateDuration(sate)));
        }
    }
}
