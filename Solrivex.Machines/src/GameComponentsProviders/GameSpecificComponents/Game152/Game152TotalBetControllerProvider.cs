/*
 * Hands out the Game152 total-bet controller through the shared provider interface. Initialize
 * stores the view, and the first read of Controller builds the controller from that view and the
 * container given at construction. Later reads return that same instance, so a later Initialize
 * does not change an existing controller's view.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    class Game152TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;
        private ServiceContainer _container;

        public Game152TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Null until Initialize runs; afterwards it is the view last passed in.
        /// </summary>
        public TotalBetView View => _totalBetView;
        public TotalBetController Controller
        {
            get
            {
                // The controller is built on first access with whatever view is set then, so
                // Initialize must run before Controller is read.
                if (_totalBetController == null)
                {
                    _totalBetController = new Game152TotalBetController(_totalBetView, _container);
                }
                return _totalBetController;
            }
        }

        public void Initialize(TotalBetView totalBetView)
        {
            _totalBetView = totalBetView;
        }
    }
}
