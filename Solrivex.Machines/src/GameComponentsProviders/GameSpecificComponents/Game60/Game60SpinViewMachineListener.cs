/*
 * Footer listener for this game. When the short win lines state is entered, it calls
 * DisableSpinButton(false) on the view controller and does nothing else.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game60
{
    internal class Game60SpinViewMachineListener : SpinViewMachineListener
    {
        public Game60SpinViewMachineListener(ServiceContainer container)
			: base(container)
        {
        }

	    public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
	    {
            ViewController.DisableSpinButton(false);
	    }
    }
}
