/*
 * Supplies the Game124 total-win controller and listener, which show the win shown in the footer
 * without the wild-prize jackpot amount. The provider creates the controller on first access of
 * Controller, using the view given to Initialize. The listener ignores the end of free spins. On
 * short win lines it subtracts every "wildPrize" jackpot, which the wild prize collect animation
 * then adds back one prize at a time.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game124TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game124TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        /// <summary>
        /// Created once and reused; Initialize must run before the first read, or the controller is
        /// built with a null view.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game124TotalWinController(_totalWinView, _container);
                }
                return _totalWinController;
            }
        }

        public Game124TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    class Game124TotalWinController : Solrivex.Machines.Slots.Common.Footer.Controllers.TotalWinController
    {
        public Game124TotalWinController(ITotalWinView buttonView, ServiceContainer container)
           : base(buttonView, container, 0, false, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game124TotalWinMachineListener(container, this);
        }
    }

    class Game124TotalWinMachineListener : Solrivex.Machines.Slots.Common.Footer.Listeners.TotalWinMachineListener
    {
        public Game124TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        /// <summary>
        /// Left empty so the base listener's end-of-free-spins total-win update does not run for
        /// this game.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Null groups give 0; otherwise the jackpot wins of all "wildPrize" groups are summed.
            // Example: TotalWin 500 with prizes 120 and 80 shows 300 here.
            var jackpotWin = current.SpecialSymbolGroups?.Where(arg => arg.Type == "wildPrize").Sum(arg => arg.TotalJackPotWin) ?? 0;

            // During free spins, except on the spin that starts them, the running free-spin total
            // is updated; otherwise the spin's own win is shown.
            if (current.IsFreeSpins 
                && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - jackpotWin, current.TotalWin - jackpotWin, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin - jackpotWin, 600);
            }
        }
    }
}
