/*
 * Supplies a total-win controller that uses this game's own state-machine listener. Initialize
 * must be called with the view before Controller is first read, because the controller is created
 * on first access with whatever view is stored then and is reused after that. The listener skips
 * the base end-of-free-spins handling. On short win lines it either adds a free-spin win increment
 * or shows the jackpot total.
 */
using System.Linq;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game127TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game127TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game127TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game127TotalWinController(_totalWinView, _container);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    class Game127TotalWinController : TotalWinController
    {
        public Game127TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView,
            container, 0, false)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game127TotalWinMachineListener(container, this);
        }
    }

    class Game127TotalWinMachineListener : TotalWinMachineListener
    {
        public Game127TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(
            container, totalWinController)
        {
        }

        /// <summary>
        /// The empty override keeps the base end-of-free-spins handling from running.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The jackpot win comes from the first TotalWinBefore group, and it is 0 when there
            // are no groups or no such group.
            var totalJackpotWin = current.SpecialSymbolGroups?
                .Where(arg => arg.Type == "TotalWinBefore")
                .FirstOrDefault()?.TotalJackPotWin ?? 0;

            // сумма слу bet, который приходит каждый раз, когда список increments пуст - 
            // исключаем, т.к. все фс суммируются с этим значением
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                // In later free spins, prevBet is TotalWin minus the jackpot, and the added amount
                // is the free-spin running total minus prevBet. For example, a running total of
                // 500, TotalWin 120 and jackpot 20 give a prevBet of 100 and an added 400, passed
                // with 600.
                var prevBet = current.TotalWin - totalJackpotWin;
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - prevBet,totalJackpotWin, 600); 
            }
            else
            {
                // Spins that are not free spins, and the spin that starts free spins, show only
                // the jackpot win and add nothing to it.
                _totalWinController.ShowTotalWin(totalJackpotWin, 600);
            }
        }
    }
}
