/*
 * Updates the footer's total win when the state machine enters Stop on a spin whose response
 * carries an "Expand" special symbol group.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    class Game104TotalWinMachineListener : TotalWinMachineListener
    {
        private Game104FloatingFeatureProvider _game104FloatingFeatureProvider;

        public Game104TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) 
            : base(container, totalWinController)
        {
            StateMachine.Stop.Entered += () => UpdateBalanceOnExpand();
            _game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
        }

        public void UpdateBalanceOnExpand()
        {
            var specialSymbolGroups = StateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand")?.ToList();
            if (specialSymbolGroups == null || specialSymbolGroups.Count == 0) return;         

            // The first Expand group's CollectCount is read as a floating-symbol position, and a
            // null count becomes position 0.
            int pos = specialSymbolGroups.FirstOrDefault().CollectCount.GetValueOrDefault();
            // A "totalBet" symbol always triggers the update, while a "multiplier" symbol does so
            // only when the spin's TotalWin is non-zero; any other type leaves the display alone.
            if(_game104FloatingFeatureProvider.GetTypeByPosition(pos) == "totalBet" ||
                (_game104FloatingFeatureProvider.GetTypeByPosition(pos) == "multiplier" && !(StateMachine.CurrentResponse.TotalWin == 0d)))
            {
                // Inside free spins, except on the spin that starts them, the spin's win is added
                // on top of the free-spins running total. Otherwise the spin's TotalWin is shown
                // directly. Both calls take 600 as their last argument.
                if (StateMachine.CurrentResponse.FreeSpinsInfo != null && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                    _totalWinController.AddTotalWin(
                        StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                        StateMachine.CurrentResponse.TotalWin,
                        600);
                else
                    _totalWinController.ShowTotalWin(StateMachine.CurrentResponse.TotalWin, 600);
            }
        }
    }
}
