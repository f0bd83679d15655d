/*
 * Hands out a CollapseTotalWinWithDynamicWinController, created on first request from the
 * container, the ways count, the lines-text flag and the view given to Initialize.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    public class CollapseTotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;
        private bool _isNeedLinesText;

        public CollapseTotalWinControllerWithDynamicWinProvider(ServiceContainer container,
            int waysCount = 0, bool isNeedLinesText = true)
        {
            _container = container;
            _waysCount = waysCount;
            _isNeedLinesText = isNeedLinesText;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The controller is built once and cached, using whatever view is set at that
                // moment. Initialize must run before the first read, since a view set later never
                // reaches the cached controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new CollapseTotalWinWithDynamicWinController(
                        _totalWinView, _container, _waysCount, false, _isNeedLinesText
                        );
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
