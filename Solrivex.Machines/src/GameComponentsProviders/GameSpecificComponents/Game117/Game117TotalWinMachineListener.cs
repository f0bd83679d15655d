/*
 * Changes when the total-win display is hidden and reset around free spins. It hides and resets at
 * free-spin start and recovery, and after the end popup unless free spins have finished.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    internal class Game117TotalWinMachineListener : TotalWinMachineListener
	{
        public Game117TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
		{
		}

        /// <summary>
        /// Left empty, so entering end of free spins leaves the total win shown.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
			
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			_totalWinController.HideView();
			_totalWinController.ResetWinState();
		}

		public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
		{
			_totalWinController.HideView();
			_totalWinController.ResetWinState();
		}

		public override void OnEndFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
		{
			// A "finished" event keeps the total win on screen; any other event, or no free-spins
			// info, hides and resets it.
			if(current.FreeSpinsInfo?.Event != "finished")
			{
				_totalWinController.HideView();
				_totalWinController.ResetWinState();
			}
		}
	}

}
