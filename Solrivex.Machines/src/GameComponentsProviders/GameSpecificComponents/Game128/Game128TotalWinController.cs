/*
 * Provides this game's total-win footer controller. The controller fixes four base options and
 * installs a game-specific state machine listener. The provider keeps the view passed to
 * Initialize and builds the controller lazily on the first read of Controller, so Initialize has
 * to come first for that view to be used.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    public class Game128TotalWinController : TotalWinController
    {
        public Game128TotalWinController(ITotalWinView buttonView, ServiceContainer container)
            : base(buttonView, container, 0, false, true, true)
        {
        }

        /// <summary>
        /// Overrides the base listener with one that also gets this controller, so game-specific
        /// state changes can drive it.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game128TotalWinMachineListener(container, this);
        }
    }


internal class Game128TotalWinControllerProvider : ITotalWinControllerProvider
{
        private Game128TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

    public Game128TotalWinControllerProvider(ServiceContainer container)
            {
                _container = container;
            }


            public ITotalWinController Controller
        {
            get
            {
                // The controller is built once and cached, using whatever view is stored at that
                // moment. A later Initialize call does not reach an already built controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game128TotalWinController(_totalWinView, _container);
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
