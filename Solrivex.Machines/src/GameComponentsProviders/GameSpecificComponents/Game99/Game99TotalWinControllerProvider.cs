/*
 * Supplies Game99's total-win controller. The provider keeps the view passed to Initialize and
 * builds a Game99TotalWinController from it on the first Controller read, then reuses that
 * instance. The controller replaces the base listener with a Game99-specific state machine
 * listener bound to itself.
 */
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    class Game99TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game99TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        public Game99TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }
        public ITotalWinController Controller
        {
            get
            {
                // The controller is created lazily, so Initialize must run before the first read.
                // Otherwise the controller is built with a null view and keeps it, because later
                // Initialize calls do not replace the cached controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game99TotalWinController(_totalWinView, _container);
                }
                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    public class Game99TotalWinController : TotalWinController
    {
        public Game99TotalWinController(ITotalWinView buttonView, ServiceContainer container) : base(buttonView, container, 0, false, true, true) { }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game99TotalWinMachineListener(container, this);
        }
    }
}
