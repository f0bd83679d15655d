/*
 * Lazily creates a single Game166TotalWinController on the first read of Controller. The
 * controller uses the view passed to Initialize, so Initialize must run before that first read;
 * otherwise the controller is built with a null view. A later Initialize call does not reach a
 * controller that already exists.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.TotalWin
{
    public class Game166TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game166TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            this._container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get 
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game166TotalWinController(_totalWinView, _container, _waysCount);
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
