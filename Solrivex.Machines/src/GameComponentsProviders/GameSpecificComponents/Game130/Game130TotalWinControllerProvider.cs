/*
 * Gives out a single Game130TotalWinController, created on the first Controller read using the
 * view stored by Initialize. Initialize has to run before that first read. A later call does not
 * reach a controller that is already built. The controller passes fixed arguments to its base and
 * installs Game130TotalWinMachineListener as its state-machine listener.
 */
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    public class Game130TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game130TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game130TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Lazy creation. The view captured here is whatever Initialize stored last, which
                // is null if Initialize has not run yet.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game130TotalWinController(_totalWinView, _container);
                }
                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    class Game130TotalWinController : TotalWinController
    {
        public Game130TotalWinController(ITotalWinView buttonView, ServiceContainer container)
            : base(buttonView, container, 0, false, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Overrides the base hook so this game's listener, bound to this controller, is used
            // instead of the default.
            StateMachineListener = new Game130TotalWinMachineListener(container, this);
        }
    }
}
