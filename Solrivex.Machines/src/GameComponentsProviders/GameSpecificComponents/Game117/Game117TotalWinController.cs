/*
 * Total-win footer controller with fixed base constructor arguments. It replaces the base listener
 * with Game117TotalWinMachineListener, which changes how the total win behaves at free-spin
 * transitions.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    public class Game117TotalWinController : TotalWinController
    {
        public Game117TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base (buttonView, container, 0, false, true, true) {
		}

       
        protected override void InitStateMachineListener(ServiceContainer container)
		{
            StateMachineListener = new Game117TotalWinMachineListener(container, this);
		}
	}

}
