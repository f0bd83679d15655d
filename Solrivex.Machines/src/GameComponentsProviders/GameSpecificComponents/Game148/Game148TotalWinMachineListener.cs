/*
 * Drives game 148's total win display from game state transitions, overriding the base listener's
 * handlers without calling them. Each handler reads the free-spin event and name, the respin flag
 * and the special groups. From these it adds to, shows, hides or resets the total win through the
 * shared controller.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    internal class Game148TotalWinMachineListener : TotalWinMachineListener
    {
        public Game148TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }
        /// <summary>
        /// Leaving Accelerate only stops the controller's running actions.
        /// </summary>
        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.StopActionsOnAccelerate();
        }
        /// <summary>
        /// Ongoing free spins other than freeRespin add the free-spin total to the current win,
        /// which needs FreeSpinsInfo.TotalWin to have a value. A fresh start carrying rebuy info
        /// hides the view instead.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started" &&
                current.FreeSpinsInfo.Name!="freeRespin")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
            else if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" &&
                     current.FreeSpinReBuyInfo != null)
            {
                _totalWinController.HideView();
            }
        }

        /// <summary>
        /// Shows the win after a regular spin unless any special group is of type FSInfoRemoved; a
        /// null group list counts as none.
        /// </summary>
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins && (current.SpecialSymbolGroups == null ||
                                         (current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.All(
                                             (arg) => arg.Type != "FSInfoRemoved"))))
                _totalWinController.ShowTotalWin(current.TotalWin);
        }

        /// <summary>
        /// Adds the round total to the current win, except when FreeSpinsInfo is null or the round
        /// is freeRespin.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var win = currentResponse.TotalWin;
            if(currentResponse.FreeSpinsInfo!=null && currentResponse.FreeSpinsInfo.Name != "freeRespin")
                _totalWinController.AddTotalWin(currentResponse.FreeSpinsInfo.TotalWin.Value, win);
        }

        /// <summary>
        /// Finished non-respin free spins hide the view; respins inside unfinished free spins reset
        /// the win state instead.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }
        
        /// <summary>
        /// A newly started free-spin round begins with a hidden view and cleared win state.
        /// </summary>
        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
    }
}
