/*
 * Creates this game's total win controller lazily, from the view given to Initialize and the ways
 * count given at construction.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public Game157TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        /// <summary>
        /// Built on first access and then reused. Initialize must run first, because the view is
        /// only read at creation, and later Initialize calls don't reach an existing controller.
        /// </summary>
        public ITotalWinController Controller => _totalWinController ?? (_totalWinController = new Game157TotalWinController(_totalWinView, _container, _waysCount));

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
}
