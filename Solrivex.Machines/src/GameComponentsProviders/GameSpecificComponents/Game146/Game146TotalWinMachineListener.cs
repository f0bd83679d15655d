/*
 * Updates the footer total as the state machine enters and leaves the scatter state, using
 * free-spin totals during free spins past their start and the plain spin total otherwise.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    internal class Game146TotalWinMachineListener : TotalWinMachineListener
    {
        public Game146TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        /// <summary>
        /// Left empty, so nothing is shown when free spins begin.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            // On a free spin past its start, the free-spin total was already shown on entry, and
            // AddTotalWin now receives it together with this spin's total; otherwise only the spin
            // total is shown.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
            }
        }
    }
}
