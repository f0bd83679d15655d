/*
 * Supplies the game-43 total-win controller and builds it lazily on first access to Controller.
 * Initialize must run before that first access, because the controller is built with whatever view
 * is stored at that moment. A later Initialize does not change a controller that already exists.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines
{
    class Game43TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game43TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        
        private ServiceContainer _container;
        public Game43TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Creates the controller once and returns the same instance afterwards.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game43TotalWinController(_totalWinView, _container);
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
