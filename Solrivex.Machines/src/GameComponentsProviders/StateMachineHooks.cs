using System.Runtime.CompilerServices;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Remembers, for each state machine, the enumerator an owner type last added its state
    /// handlers for, so the owner adds them once per state machine and enumerator. Each owner type
    /// has a table of its own.
    /// </summary>
    internal static class StateMachineHooks<TOwner>
    {
        private static readonly ConditionalWeakTable<GameStateMachine<ISpinResponse>, object> HookedEnumerators =
            new ConditionalWeakTable<GameStateMachine<ISpinResponse>, object>();

        /// <summary>
        /// True unless the enumerator recorded for the machine is this same instance (null
        /// included); when true, the enumerator replaces the one recorded.
        /// </summary>
        public static bool FirstFor(GameStateMachine<ISpinResponse> machine, object enumerator)
        {
            object hooked;
            if (HookedEnumerators.TryGetValue(machine, out hooked) && hooked == enumerator)
            {
                return false;
            }
            HookedEnumerators.AddOrUpdate(machine, enumerator);
            return true;
        }
    }
}
