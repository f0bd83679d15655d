/*
 * Supplies the total-win controller. Initialize stores the view, and the Controller getter builds
 * a Game121TotalWinController from that view and the container on first access, then returns that
 * same instance. Initialize must run before the first Controller read, because a later Initialize
 * never reaches a controller that is already built.
 */
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using GameStateMachine = ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse>;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    class Game121TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game121TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game121TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game121TotalWinController(_totalWinView, _container);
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
