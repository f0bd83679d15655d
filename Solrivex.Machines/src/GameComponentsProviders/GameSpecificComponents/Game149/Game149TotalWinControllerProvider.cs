/*
 * Supplies this slot's total-win controller, whose state-machine listener does nothing on entering
 * the end of free spins. The provider stores the view given to Initialize and builds the
 * controller lazily on first access to Controller. Initialize must therefore run before that
 * access, or the controller is built with a null view. Later Initialize calls do not reach a
 * controller that is already built.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    public class Game149TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;

		private readonly int _waysCount;

        public Game149TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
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
					// Built once and reused. It passes the ways count and false for the match-3
					// flag, and the controller adds true for both of the base's extra flags.
					_totalWinController = new Game149TotalWinController(
						_totalWinView,
						_container, _waysCount, false);
                }
                
                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    public class Game149TotalWinController : TotalWinController
    {
        public Game149TotalWinController(
            ITotalWinView buttonView, 
            ServiceContainer container,
			int waysCount = 0,
			bool isMatch3Game = false)
            : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }

        /// <summary>
        /// Swaps the base listener for the subclass below, which changes only the end-of-free-spins
        /// handling.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {

            StateMachineListener = new Game149TotalWinMachineListener(container, this);
        }
    }

    internal class Game149TotalWinMachineListener : Common.Footer.Listeners.TotalWinMachineListener
    {
        public Game149TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        /// <summary>
        /// Empty override, so entering the end of free spins runs none of the base listener's
        /// handling.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }
    }

}
