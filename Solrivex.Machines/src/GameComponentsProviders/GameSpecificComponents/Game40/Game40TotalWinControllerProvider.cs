/*
 * Stores the total-win view given to Initialize and builds one Game40TotalWinController from it on
 * the first read of Controller. Initialize has to come first, because the controller is cached
 * with the view stored at that time.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    using Pulse;
    using Solrivex.Machines.Slots.Common.Footer.Views;
    class Game40TotalWinControllerProvider : ITotalWinControllerProvider
    {
        Game40TotalWinController _totalWinController;
        ITotalWinView _totalWinView;
        ServiceContainer _container;

        public Game40TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Created once and reused on every later read.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game40TotalWinController(_totalWinView, _container);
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
