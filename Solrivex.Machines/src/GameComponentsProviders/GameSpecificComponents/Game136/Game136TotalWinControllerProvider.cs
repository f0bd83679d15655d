/*
 * Supplies a total-win controller that swaps in its own state-machine listener. The provider
 * creates the controller on first access to Controller, using the view stored by Initialize, so
 * Initialize has to be called first. A later Initialize call does not reach a controller that
 * already exists. At the end of free spins, the listener shows the free-spins total unless the
 * response carries collapsing data. When the bonus exits, it shows the spin total unless free
 * spins are running and have not just started.
 */
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    using Features;
    using Common.Footer.Views;
    using Pulse.Scene;

    using Solrivex.Machines.Slots.Common;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Listeners;
    using Solrivex.Machines.Slots.Common.Footer.Views;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using Pulse.Actions;
    using Pulse.Events;

    class Game136TotalWinControllerProvider : ITotalWinControllerProvider
    {

        private Game136TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game136TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Creates the controller once and returns the same instance after that; if Initialize has
        /// not been called, it is built with a null view.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game136TotalWinController(_totalWinView, _container);
                }

                return _totalWinController;
            }
        }
        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
    class Game136TotalWinController : TotalWinController
    {
        public Game136TotalWinController(ITotalWinView buttonView, ServiceContainer container,
                                     int waysCount = 0, bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game)
        {
        }

        /// <summary>
        /// Called by the base controller to install the listener, which replaces the default
        /// handling of free-spins end and bonus exit.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game136TotalWinMachineListener(container, this);
        }
    }

    class Game136TotalWinMachineListener : TotalWinMachineListener
    {
        public Game136TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        { }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            

            var collapseSpec = current.AdditionalData as InternalCollapsingSpecGroup;

            // Responses carrying an InternalCollapsingSpecGroup get no total here; otherwise the
            // free-spins TotalWin must have a value, because .Value throws on a null nullable.
            if (collapseSpec == null)
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
            }
        }
        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            // Skips the display while free spins are running and the event is not "started".
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                return;
            _totalWinController.ShowTotalWin(current.TotalWin, 600);
        }
    }
}
