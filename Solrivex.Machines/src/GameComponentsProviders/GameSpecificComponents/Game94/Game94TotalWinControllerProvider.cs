/*
 * Creates this game's total-win controller lazily, on the first read of Controller, using the view
 * stored by Initialize.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    class Game94TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game94TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game94TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The view is captured only at creation, so Initialize must run before the first
                // Controller read. A later Initialize does not reach an existing controller, and a
                // read before Initialize passes a null view.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game94TotalWinController(_totalWinView, _container);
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
