/*
 * Hands out a single Game143TotalWinController, created on the first read of Controller using the
 * view passed to Initialize.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    public class Game143TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game143TotalWinController _totalWinController;
        private ITotalWinView             _totalWinView;
        private readonly ServiceContainer _container;

        public Game143TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            // Initialize must run before the first read, because the view is captured only when
            // the controller is created; a later Initialize does not reach an existing controller.
            get
            {
                if (null == _totalWinController)
                {
                    _totalWinController = new Game143TotalWinController(_totalWinView, _container);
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
