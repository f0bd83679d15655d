/*
 * Enumerates character action types: init, idle, win and big win, gamble, lose, reel accelerate,
 * stop and stopping, collapse phases, free-spin begin and end, bonus, and Custom.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions {
    public enum CharacterActionTypes
    {
        /// <summary>
        /// Init is the first member, so it is the enum's default value.
        /// </summary>
        Init,
        Idle,
        Win,
        BigWin,
        Gamble,
        Accelerate,
        Collapse,
        BeginCollapse,
        EndCollapse,
        BeginFreeSpins,
        EndFreeSpins,
        Stop,
        Stopping,
        Lose,
        Bonus,
        Custom
    }
}
