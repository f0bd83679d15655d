/*
 * Supplies a Game171 total-win controller built lazily on the first read of Controller, from the
 * view passed to Initialize and the container and ways count given to the constructor. Initialize
 * must come before that first read, because the cached controller is returned afterwards and a
 * later Initialize no longer reaches it.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    public class Game171TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public Game171TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game171TotalWinWithDynamicWinController(_totalWinView, _container, _waysCount);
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
