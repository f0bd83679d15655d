/*
 * Creates the Game170 total win controller lazily, on the first read of Controller, from the view,
 * the container and the ways count. Initialize must run before that first read: the view is passed
 * in only at creation, so a later Initialize does not reach a controller that already exists.
 */
using Pulse;
// ReSharper disable RedundantUsingDirective
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

// ReSharper restore RedundantUsingDirective

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    internal class Game170TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game170TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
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
                    _totalWinController = new Game170TotalWinWithDynamicWinController(_totalWinView, _container, _waysCount);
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
