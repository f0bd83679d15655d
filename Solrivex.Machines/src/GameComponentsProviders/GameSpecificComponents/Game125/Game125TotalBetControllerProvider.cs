/*
 * Holds the footer total bet view and lazily creates one Game125TotalBetController for it.
 * Initialize must run before Controller is first read, because the controller takes whatever view
 * is stored at that moment and is not rebuilt.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    class Game125TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;
        private ServiceContainer _container;

        public Game125TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View => _totalBetView;

        /// <summary>
        /// Created on first access and reused afterwards; a later Initialize call does not reach
        /// it.
        /// </summary>
        public TotalBetController Controller =>
            _totalBetController ?? (_totalBetController =
                new Game125TotalBetController(_totalBetView, _container));

        public void Initialize(TotalBetView totalBetView)
        {
            _totalBetView = totalBetView;
        }
    }
}
