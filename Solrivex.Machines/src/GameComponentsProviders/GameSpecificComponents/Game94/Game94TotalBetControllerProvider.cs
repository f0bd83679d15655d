/*
 * Supplies a TotalBetView and a Game94TotalBetController bound to it, created lazily. Initialize
 * must run before Controller is first read, because the controller is built with whatever view is
 * stored at that moment and then cached. A later Initialize changes View but not the cached
 * controller's view.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    internal class Game94TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;

        private ServiceContainer _container;

        public Game94TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View => _totalBetView;

        public TotalBetController Controller
        {
            get
            {
                if (_totalBetController == null)
                {
                    _totalBetController = new Game94TotalBetController(_totalBetView, _container);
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
