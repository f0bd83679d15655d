/*
 * Total-win controller for this game. It keeps the base behaviour but installs its own
 * state-machine listener, so this game's spin events decide what the total-win view shows.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
	internal class Game126TotalWinController : TotalWinController
	{
		public Game126TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container, 0, false, true, true)
	    {
	    }
        
	    protected override void InitStateMachineListener(ServiceContainer container)
	    {
	        // The listener is handed this controller so that its spin-event handlers can call
	        // ShowTotalWin and AddTotalWin on it.
	        StateMachineListener = new Game126TotalWinMachineListener(container, this);
	    }
	}
}
