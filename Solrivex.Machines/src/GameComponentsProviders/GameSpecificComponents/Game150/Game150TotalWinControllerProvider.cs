/*
 * Lazily creates and caches one Game150TotalWinController, built from the container, the ways
 * count and the view given to Initialize.
 */
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150
{
    public class Game150TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public Game150TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The controller is built on first access with whatever view is stored at that
                // moment. Initialize must run before that, because a view set later never reaches
                // the cached controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game150TotalWinController(_totalWinView, _container, _waysCount);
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
