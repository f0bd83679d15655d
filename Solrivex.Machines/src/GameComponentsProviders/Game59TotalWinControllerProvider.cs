/*
 * Hands out a single Game59 total-win controller, created the first time Controller is read, using
 * the view that Initialize stored. Initialize must therefore run before that first read, and a
 * later Initialize call does not reach a controller that already exists.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game59TotalWinControllerProvider : ITotalWinControllerProvider
    {
        /// <summary>
        /// This field is null until Controller is first read; after that the same instance is
        /// returned every time.
        /// </summary>
        private Game59TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game59TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game59TotalWinController(_totalWinView, _container);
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
