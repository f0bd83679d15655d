/*
 * Holds two sets of total-win classes, one for Game198 and one for Game200, each made of a
 * controller, a provider and a state-machine listener. Each controller only substitutes its own
 * listener through InitStateMachineListener. Each provider builds its controller on the first read
 * of Controller, using whatever view Initialize stored, so Initialize must be called before that
 * first read. The Game198 listener suppresses total-win handling when free spins start and when a
 * "freeRespin" group finishes. The Game200 listener only changes the end-of-free-spins amount.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198.DynamicWin
{
    public class Game198TotalWinController : TotalWinController
    {
        public Game198TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
            bool isMatch3Game = false) : base(buttonView, container, waysCount, isMatch3Game)
        {
        }

        /// <summary>
        /// This hook lets the base controller use the Game198 listener in place of the default one.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game198TotalWinMachineListener(container, this);
        }
    }

    public class Game198TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        public Game198TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        /// <summary>
        /// The controller is created once and then reused. A later call to Initialize does not
        /// reach a controller that already exists, because the view was only passed to its
        /// constructor.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    // isMatch3Game is left at its default of false.
                    _totalWinController = new Game198TotalWinController(_totalWinView, _container, _waysCount);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }

        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;
    }

    internal class Game198TotalWinMachineListener : TotalWinMachineListener
    {
        public Game198TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) :
            base(container, totalWinController)
        {
        }

        /// <summary>
        /// The base accelerate handling is skipped for the first spin of a started free-spin round.
        /// </summary>
        public override void OnAccelerateEntered(ReelEngine.NetAPI.ISpinResponse current,
            ReelEngine.NetAPI.ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
            {
                return;
            }

            base.OnAccelerateEntered(current, previous);
        }

        public override void OnBeginFreeSpinsEntered(ReelEngine.NetAPI.ISpinResponse current,
            ReelEngine.NetAPI.ISpinResponse previous)
        {
            // When free spins start, the total-win view is hidden instead of running the base
            // handling. Any other free-spin begin follows the base behaviour.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
            }
            else
            {
                base.OnBeginFreeSpinsEntered(current, previous);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ReelEngine.NetAPI.ISpinResponse currentResponse,
            ReelEngine.NetAPI.ISpinResponse previousResponse)
        {
            // A respin is a free spin in the "freeRespin" group whose event is "finished". The
            // same test appears in OnShortWinLinesEntered.
            var isRespin = currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                           currentResponse.FreeSpinsInfo.Event == "finished";
            
            if (isRespin)
            {
                return;
            }

            // The base method is never called here. The free-spin TotalWin is shown with 600 as
            // the second argument, and a null TotalWin shows as 0.
            _totalWinController.ShowTotalWin(currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(),
                600);
        }

        /// <summary>
        /// Short win lines are suppressed when the respin group finishes, and the base runs
        /// otherwise.
        /// </summary>
        public override void OnShortWinLinesEntered(ReelEngine.NetAPI.ISpinResponse currentResponse,
            ReelEngine.NetAPI.ISpinResponse previousResponse)
        {
            var isRespin = currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                           currentResponse.FreeSpinsInfo.Event == "finished";
            
            if (isRespin)
            {
                return;
            }

            base.OnShortWinLinesEntered(currentResponse, previousResponse);
        }
    }
    
    /// <summary>
    /// This controller mirrors Game198TotalWinController but installs the Game200 listener.
    /// </summary>
    public class Game200TotalWinController : TotalWinController
    {
        public Game200TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
            bool isMatch3Game = false) : base(buttonView, container, waysCount, isMatch3Game)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game200TotalWinMachineListener(container, this);
        }
    }

    /// <summary>
    /// Same lazy pattern as the Game198 provider: Initialize must precede the first read of
    /// Controller.
    /// </summary>
    public class Game200TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        public Game200TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game200TotalWinController(_totalWinView, _container, _waysCount);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }

        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;
    }

    /// <summary>
    /// Derives from the dynamic-win listener, so every handler except the end of free spins keeps
    /// that base behaviour.
    /// </summary>
    internal class Game200TotalWinMachineListener : TotalWinWithDynamicWinMachineListener
    {
        public Game200TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) :
            base(container, totalWinController)
        {
        }
        public override void OnEndOfFreeSpinsEntered(ReelEngine.NetAPI.ISpinResponse currentResponse,
            ReelEngine.NetAPI.ISpinResponse previousResponse)
        {
            // The amount comes from the base helper GetCurrentAvaliableFSTotalWin rather than from
            // FreeSpinsInfo.TotalWin directly, and the base handler is not called.
            _totalWinController.ShowTotalWin(GetCurrentAvaliableFSTotalWin(currentResponse), 600);
        }
    }
}
