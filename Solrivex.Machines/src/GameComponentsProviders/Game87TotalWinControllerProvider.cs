/*
 * Lazily builds one Game87TotalWinController from the view stored by Initialize and the service
 * container. Initialize has to run before Controller is first read; otherwise the controller is
 * built with a null view.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game87TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59.Game87TotalWinController _totalWinController;

        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game87TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Built on first access and reused afterwards, so a later Initialize call does not
                // reach an existing controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59.Game87TotalWinController(_totalWinView, _container);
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
