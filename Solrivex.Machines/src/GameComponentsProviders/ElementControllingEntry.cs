/*
 * Holds one rule for ElementsStateController. When the game state machine enters or exits any
 * listed game state, each listed element is sent the listed entered or exited states, optionally
 * gated by a condition and delayed.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ElementControllingEntry
    {
        public readonly List<string> Elements;
        public readonly List<string> GameStateMachineStates;
        public readonly List<string> EnteredStates;
        public readonly List<string> ExitedStates;
        /// <summary>
        /// Checked after any delay, just before each event is sent. A null condition sends
        /// unconditionally.
        /// </summary>
        public readonly Func<bool> Condition;
        public readonly bool UseStatesDuration;
        public readonly Dictionary<string, int> StateDurations;
        /// <summary>
        /// A nonzero value replaces the computed delay for every event of this entry.
        /// </summary>
        public readonly int DelayBeforeState;

        public ElementControllingEntry(List<string> gameStateMachineStates, List<string> elements, List<string> enteredStates, List<string> exitedStates, Func<bool> condition, bool useStatesDuration = false, Dictionary<string, int> stateDurations = null, int delayBeforeState = 0)
        {
            GameStateMachineStates = gameStateMachineStates;
            Elements = elements;
            EnteredStates = enteredStates;
            ExitedStates = exitedStates;
            Condition = condition;
            UseStatesDuration = useStatesDuration;
            StateDurations = stateDurations;

            DelayBeforeState = delayBeforeState;
        }
    }
}
