/*
 * Lazily creates one TotalWinWithDynamicWinController on the first read of Controller. It uses the
 * view stored by Initialize and the ways count given at construction. Initialize has to run before
 * that first read. A later Initialize changes the stored view but not the controller that already
 * exists.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    /// <summary>
    /// Holds <see cref="TotalWinController"/> inside.
    /// Also, initializes properly with <see cref="ITotalWinView"/>.
    /// </summary>
    public class TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The controller is built once and reused. Any view passed to Initialize after
                // this point is not forwarded to it.
                if (_totalWinController == null)
                {
                    _totalWinController = new TotalWinWithDynamicWinController(_totalWinView, _container, _waysCount);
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
