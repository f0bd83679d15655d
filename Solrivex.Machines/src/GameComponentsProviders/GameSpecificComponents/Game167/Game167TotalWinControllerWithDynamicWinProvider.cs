/*
 * Supplies the footer's total-win controller. Initialize stores the view, and the first read of
 * Controller builds the game's dynamic-win controller from that view, the container and the ways
 * count.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    public class Game167TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game167TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The controller is built once and reused. If Controller is read before
                // Initialize, it is built with a null view, and a later Initialize does not reach
                // the controller already created.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game167TotalWinWithDynamicWinController(_totalWinView, _container, _waysCount);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
}
