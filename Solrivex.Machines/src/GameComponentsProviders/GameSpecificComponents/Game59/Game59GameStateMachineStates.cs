/*
 * Adds two state-name strings, makeRequestWithoutSpin and showBigWin, to the base set of game
 * state machine state names.
 */
using ReelEngine.GameStateMachine;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game59GameStateMachineStates : GameStateMachineStates
    {
        #region State names

        public const string MakeRequestWithoutSpin = "makeRequestWithoutSpin";
        public const string ShowBigWin = "showBigWin";

        #endregion
    }
}
