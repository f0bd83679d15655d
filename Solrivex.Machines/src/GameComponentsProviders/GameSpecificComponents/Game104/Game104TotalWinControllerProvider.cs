/*
 * Creates the game's total-win controller once, on the first read of Controller, using whatever
 * view Initialize stored. Initialize therefore has to run first: reading Controller earlier builds
 * the controller with a null view. Because the controller is cached, a later Initialize does not
 * change the view it holds.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    class Game104TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game104TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;

        private ServiceContainer _container;

        public Game104TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game104TotalWinController(_totalWinView, _container);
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
