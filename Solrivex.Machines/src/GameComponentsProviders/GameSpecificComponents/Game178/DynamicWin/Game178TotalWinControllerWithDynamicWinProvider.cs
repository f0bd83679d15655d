/*
 * Supplies one Game178TotalWinController per provider, created on the first read of Controller.
 * Initialize must run before that first read, because the view stored at that moment goes into the
 * constructor. A later Initialize call does not reach a controller that already exists.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin
{
    public class Game178TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public Game178TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount= waysCount;
        }


        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    // If Initialize has not run yet, a null view is passed here and kept for the
                    // controller's lifetime.
                    _totalWinController = new Game178TotalWinController(_totalWinView, _container, _waysCount);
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
