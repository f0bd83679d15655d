/*
 * Forwards the state machine's entry into the end-of-free-spins popup state to the injected popup
 * controller, passing the current spin response, while the previous response goes unused.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
	internal class Game112EndFreeSpinsPopupMachineListener : StateMachineListener
	{
		readonly Game112EndFreeSpinsPopupController _endFreeSpinsPopupController;

		public Game112EndFreeSpinsPopupMachineListener(ServiceContainer container, Game112EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
		{
			_endFreeSpinsPopupController = endFreeSpinsPopupController;
		}

		public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
		{
			_endFreeSpinsPopupController.ShowPopup(current);
		}
	}
}
