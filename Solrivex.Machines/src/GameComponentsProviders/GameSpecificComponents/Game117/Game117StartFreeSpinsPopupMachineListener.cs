/*
 * Forwards the state machine's begin-free-spins-popup entry to the Game117 controller's ShowPopup.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
	internal class Game117StartFreeSpinsPopupMachineListener :
        StateMachineListener
	{
		private readonly Game117StartFreeSpinsPopupController  _startFreeSpinsPopupController;

		public Game117StartFreeSpinsPopupMachineListener (
			ServiceContainer container, 
			Game117StartFreeSpinsPopupController startFreeSpinsPopupController
		) : base (container)
		{
			_startFreeSpinsPopupController = startFreeSpinsPopupController;
		}

		/// <summary>
		/// Passes both responses unchanged; ShowPopup uses only the current one.
		/// </summary>
		public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
			_startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
		}
	}
}
