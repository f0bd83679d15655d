/*
 * Adjusts the footer total win for Game140 as the game state machine moves through short win
 * lines, end of free spins and acceleration. In free spins past the start it adds the free-spins
 * total. When the round finishes, it first subtracts the credits win the slot controller already
 * counted. Otherwise it shows the spin total.
 */
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Listeners;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    internal class Game140TotalWinMachineListener : TotalWinMachineListener
    {
        private Game140SlotController _slotController;
        public Game140TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) :
            base(container, totalWinController)
        {
            _slotController = container.GetService<Game140SlotController>();
        }

        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Only stops running win actions; the base handling is not called.
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                if (current.FreeSpinsInfo.Event == "finished")
                {
                    var currentTotalWin = _slotController.GetTotalCreditsWin();
                    // For example, a free-spins total of 1200 with 200 already counted adds 1000;
                    // a null counted win is taken as 0.
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - currentTotalWin.GetValueOrDefault(), current.TotalWin, 600);
                }
                else
                {
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                }
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var freeSpinsType = Game140HelperComponent.GetEnabledFeatures(currentResponse.FreeSpinsInfo.Name);
            // When the second flag from GetEnabledFeatures is set, the difference goes to the
            // current win instead of the total.
            if (freeSpinsType.Item2)
            {
                var currentTotalWin = _slotController.GetTotalCreditsWin();
                var savedFreeGameTotalWin = currentResponse.TotalWin;
                _totalWinController.AddCurrentWin(currentResponse.FreeSpinsInfo.TotalWin.Value - currentTotalWin.Value, savedFreeGameTotalWin, 600);
            }
            else
            {
                var savedFreeGameTotalWin = currentResponse.TotalWin;
                _totalWinController.AddTotalWin(currentResponse.FreeSpinsInfo.TotalWin.Value, savedFreeGameTotalWin, 600);
            }
        }
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A finished free-spins round outside a respin hides the view; a respin inside a round
            // that is still running resets the win state.
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }
    }
}
