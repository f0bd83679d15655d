/*
 * Hands out a TotalWinWithDynamicWinControllerWithRespins, created on first request from the
 * container, the ways count and the view given to Initialize, always with the match-3 flag set to
 * false.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent
{
    public class TotalWinControllerWithDynamicWinProviderWithRespins : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public TotalWinControllerWithDynamicWinProviderWithRespins(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The controller is cached after the first read and keeps the view set at that
                // time, so Initialize has to come first.
                if (_totalWinController == null)
                {
                    _totalWinController = new TotalWinWithDynamicWinControllerWithRespins(
                        _totalWinView, _container, _waysCount, false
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
