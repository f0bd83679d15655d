/*
 * Creates the game's total-win controller lazily on the first Controller read. It passes the view
 * stored by Initialize, so Initialize has to come first or the controller gets a null view. A
 * later Initialize call does not change a controller that already exists.
 */
using Pulse;

using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game133TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;

        private ServiceContainer _container;

        public Game133TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Created once and then reused on every later read.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game133TotalWinController(_totalWinView, _container);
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
