/*
 * A state machine listener for entering the begin-free-spins popup state. If the current response
 * holds a special symbol group whose Type equals the configured marker, it skips the popup and
 * resumes the state machine. Otherwise it asks the controller to show the popup with the current
 * and previous responses.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
	/// <summary>
	/// A version of BeginFreeSpinsStateMachineListenerWithExceptMarker that works with <see cref="ExtendedStartFreeSpinsController"/>
	/// </summary>
	internal class ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarker : StateMachineListener
	{
        private readonly ExtendedStartFreeSpinsController _startFreeSpinsController;
		private readonly string _exceptMarker;

        public ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarker(ExtendedStartFreeSpinsController startFreeSpinsController, ServiceContainer serviceContainer, string exceptMarker)
			: base(serviceContainer)
		{
            _startFreeSpinsController = startFreeSpinsController;
			_exceptMarker = exceptMarker;
		}

		public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
            // A null SpecialSymbolGroups counts as having no marker, so the popup is shown. The
            // Type comparison is ordinal and case-sensitive.
            if (currentResponse.SpecialSymbolGroups != null && currentResponse.SpecialSymbolGroups.Any(group => group.Type == _exceptMarker))
			{
				// With the marker present, no popup is shown and the listener resumes the state
				// machine itself.
				StateMachine.Resume();
			}
			else
                _startFreeSpinsController.ShowPopup(currentResponse, previousResponse);
		}
	}
}
