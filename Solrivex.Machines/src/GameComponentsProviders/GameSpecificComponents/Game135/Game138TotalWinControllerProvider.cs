/*
 * Hands out one shared total-win controller for this game, built lazily on the first read of
 * Controller from the view passed to Initialize and the stored service container.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    public class Game138TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game138TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game138TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Initialize must run before the first read, because the view is given to the
                // controller only when it is built and a later Initialize does not reach an
                // existing controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game138TotalWinController(_totalWinView, _container);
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
