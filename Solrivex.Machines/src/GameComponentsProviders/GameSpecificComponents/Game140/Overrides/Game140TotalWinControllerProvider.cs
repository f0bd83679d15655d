/*
 * Supplies a single Game140TotalWinController, created on first access to Controller from the view
 * passed to Initialize and the ways count passed to the constructor. Initialize therefore has to
 * be called before Controller is first read.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    public class Game140TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game140TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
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
                    // Created once; a later Initialize call does not reach a controller that
                    // already exists.
                    _totalWinController = new Game140TotalWinController(_totalWinView, _container, _waysCount, false);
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
