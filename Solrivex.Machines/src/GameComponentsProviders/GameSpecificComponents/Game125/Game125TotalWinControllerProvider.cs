/*
 * Stores the total win view and builds one Game125TotalWinController on first Controller access.
 * Initialize must be called first, as a later view change does not reach a controller that already
 * exists.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    class Game125TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game125TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game125TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Lazily created once; the view passed is the one stored at first access.
        /// </summary>
        public ITotalWinController Controller =>
            _totalWinController ?? (_totalWinController =
                new Game125TotalWinController(_totalWinView, _container));

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
}
