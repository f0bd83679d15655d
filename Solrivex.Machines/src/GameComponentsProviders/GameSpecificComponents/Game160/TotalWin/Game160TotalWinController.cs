/*
 * Game 160 total-win controller, which differs from the base controller only by installing
 * Game160TotalWinMachineListener. The provider creates it on the first read of Controller, passing
 * the view stored by Initialize. Initialize must therefore be called before that first read,
 * because the view is captured at creation and later Initialize calls do not reach an existing
 * controller.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.TotalWin
{
    public class Game160TotalWinController : TotalWinController
    {
        public Game160TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) 
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game160TotalWinMachineListener(container, this);
        }
    }

    public class Game160TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;

        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game160TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Created once, with isMatch3Game left false.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game160TotalWinController(_totalWinView, _container, _waysCount);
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
