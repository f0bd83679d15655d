/*
 * Hands out one Game134TotalWinController, created on the first read of Controller from the view
 * set by Initialize, the container and the ways count.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents
{
    public class Game134TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game134TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public Game134TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        /// <summary>
        /// Initialize must run before the first read, because the view is passed only when the
        /// controller is created; a later Initialize does not reach an existing controller.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                    _totalWinController = new Game134TotalWinController(_totalWinView, _container, _waysCount);
                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
}
