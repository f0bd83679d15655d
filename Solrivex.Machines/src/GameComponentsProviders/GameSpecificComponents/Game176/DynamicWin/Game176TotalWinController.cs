/*
 * Provides the game's total win controller with dynamic win support. Game176TotalWinController
 * differs from its base only in installing the game-specific state machine listener. The provider
 * builds that controller lazily on first access to Controller, using the view passed to
 * Initialize.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin
{
    /// <summary>
    /// The base constructor gets two extra fixed true flags. waysCount and isMatch3Game are passed
    /// through unchanged.
    /// </summary>
    public class Game176TotalWinController : TotalWinController
    {
        public Game176TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
            bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }

        /// <summary>
        /// Replaces the default listener so collapse and free-spin events use the game-specific win
        /// rules.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game176TotalWinMachineListener(container, this);
        }
    }

    public class Game176TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        /// <summary>
        /// Null until Controller is first read, then cached for the provider's lifetime.
        /// </summary>
        private Solrivex.Machines.Slots.Common.Footer.Controllers.TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game176TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        /// <summary>
        /// Uses whatever _totalWinView holds at first access. Initialize must therefore run first,
        /// and later Initialize calls do not change a controller that already exists.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game176TotalWinController(_totalWinView, _container, _waysCount);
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
