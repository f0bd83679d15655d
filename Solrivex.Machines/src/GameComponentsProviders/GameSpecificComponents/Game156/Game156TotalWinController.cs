/*
 * Adapts the footer total-win display for this game. The controller installs its own state-machine
 * listener, and the provider creates that controller on first request. The listener decides for
 * each response whether the win is added as current win, added to the running total, or shown as
 * the spin's own win. It leaves the total untouched during the freeRespin free-spin round, both
 * when short win lines are shown and when free spins end.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    public class Game156TotalWinController : TotalWinController
    {
        public Game156TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {

        }

        /// <summary>
        /// Binds the game-specific listener below to this controller.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game156TotalWinMachineListener(container, this);
        }
    }

    class Game156TotalWinMachineListener : TotalWinMachineListener
    {
        public Game156TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        /// <summary>
        /// A response that is not free spins, or one whose free-spin event is started, shows the
        /// spin's TotalWin directly. Any other free spin updates the running total instead.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                // A MultipliedTotalWin group switches to AddCurrentWin. This is checked before the
                // freeRespin exclusion, so it applies inside freeRespin rounds too.
                var hasMultiplied = current.SpecialSymbolGroups.Any(g => g.Type == "MultipliedTotalWin");
                if (hasMultiplied)
                {
                    _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                }
                else
                {
                    if (current.IsFreeSpins &&
                         current.FreeSpinsInfo.Name == "freeRespin" )
                    {
                        //do nothing
                    }
                    else
                    {
                        // Passes the accumulated free-spin total together with this spin's win.
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                    }
                }
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }

        /// <summary>
        /// Does nothing when there is no free-spin info or it has no TotalWin. The freeRespin round
        /// also skips the final update.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.FreeSpinsInfo?.TotalWin != null)
            {
                if (current.IsFreeSpins &&
                         current.FreeSpinsInfo.Name == "freeRespin" )
                {
                    //do nothing
                }
                else
                {
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                }
            }
        }
    }

    public class Game156TotalWinControllerProvider : TotalWinControllerProvider
    {
        public Game156TotalWinControllerProvider(ServiceContainer container, int waysCount = 0) : base(container, waysCount, true)
        {
        }

        public override ITotalWinController Controller
        {
            get
            {
                // Created on first access and reused afterwards, always with isMatch3Game set to
                // false.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game156TotalWinController(_totalWinView, _container, _waysCount, false);
                }
                return _totalWinController;
            }
        }
    }
}
