/*
 * Creates one Game159TotalWinController the first time Controller is read and returns that same
 * instance afterwards. Initialize must run before that first read, because the controller receives
 * whatever view is stored at that moment.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public Game159TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Lazy creation means a later Initialize call changes only the stored field and
                // never reaches a controller that already exists.
                if (_totalWinController == null)
                {
                    // The match-3 flag is left at its default of false.
                    _totalWinController = new Game159TotalWinController(_totalWinView, _container, _waysCount);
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
