/*
 * Creates one TotalBetController on demand for the view stored by Initialize, and exposes that
 * view. The controller is built on the first read of Controller with whatever view is stored at
 * that moment, so Initialize should come before that read; later Initialize calls change View but
 * not the existing controller.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;
        private ServiceContainer _container;

        public TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View { get => _totalBetView; }

        public TotalBetController Controller
        {
            get
            {
                if (_totalBetController == null)
                {
                    _totalBetController = new TotalBetController(_totalBetView, _container);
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
