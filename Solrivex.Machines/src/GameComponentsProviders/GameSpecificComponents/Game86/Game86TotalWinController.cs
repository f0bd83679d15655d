/*
 * Replaces the listener of the shared total-win footer controller: the base class gets the view
 * and container unchanged, and the override attaches a Game86TotalWinMachineListener built from
 * the container and this controller.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game86
{
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Views;
    using Pulse;

    public class Game86TotalWinController : TotalWinController

    {
        public Game86TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container)
       {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            this.StateMachineListener = new Game86TotalWinMachineListener(container, this);
        }
    }
}
