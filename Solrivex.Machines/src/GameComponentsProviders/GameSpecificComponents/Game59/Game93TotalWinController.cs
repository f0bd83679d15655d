/*
 * Adapts the shared footer total-win controller to one game by passing a fixed third argument to
 * the base constructor and supplying a game-specific state machine listener in place of the base
 * one.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game93TotalWinController : TotalWinController
    {
        /// <summary>
        /// Only the view and container vary per instance; the third base argument is always 0.
        /// </summary>
        public Game93TotalWinController(ITotalWinView buttonView, ServiceContainer container)
            : base(buttonView, container, 0)
        {
        }

        /// <summary>
        /// Assigns StateMachineListener a listener built from the container and this controller,
        /// giving the listener a reference back to the controller.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Uses the listener from the Game86 namespace, not the one defined in this namespace.
            StateMachineListener = new Game93.Game93TotalWinMachineListener(container, this);
        }
    }
}
