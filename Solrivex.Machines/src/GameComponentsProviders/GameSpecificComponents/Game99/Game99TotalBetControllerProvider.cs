/*
 * Builds the game's total-bet controller on first access to Controller, handing it the view stored
 * by Initialize and the container given at construction.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    class Game99TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;
        private ServiceContainer _container;
        public Game99TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View
        {
            get { return _totalBetView; }
        }

        public TotalBetController Controller
        {
            get
            {
                // Initialize must run before the first Controller read: the controller is created
                // once with whatever view is stored at that moment, and later Initialize calls
                // never reach it.
                if (_totalBetController == null)
                {
                    _totalBetController = new Game99TotalBetController(_totalBetView, _container);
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
