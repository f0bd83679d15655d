namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.TotalWin
{
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Listeners;
    using Solrivex.Machines.Slots.Common.Footer.Views;
    using Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions;
    using Pulse;
    using ReelEngine.NetAPI;

    /// <summary>
    /// Replaces the base listener's handlers for short win lines, regular spins and free-spins
    /// start with empty bodies, so those states do not touch the total. At the end of free spins it
    /// shows the round total.
    /// </summary>
    internal class Game184StateMachineListener : TotalWinMachineListener
    {
        public Game184StateMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Does nothing when the response has no free-spins info or no round total.
            if (current.FreeSpinsInfo?.TotalWin != null)
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
            }
        }

        public override void OnShortWinLinesExited(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {

        }
    }

    /// <summary>
    /// Same as the base controller, except it installs the listener above instead of the base one.
    /// </summary>
    public class Game184TotalWinController : TotalWinController
    {
        public Game184TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false, bool isNeedLinesText = true, bool isNeedWaysCount = true)
            : base(buttonView, container, waysCount, isMatch3Game, isNeedLinesText, isNeedWaysCount)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game184StateMachineListener(container, this);
        }
    }

    /// <summary>
    /// Creates the controller the first time Controller is read and caches it, with 1875 passed as
    /// the ways count.
    /// </summary>
    public sealed class Game184TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;

        public Game184TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The controller takes whatever view Initialize set before this first read;
                // calling Initialize after that does not reach the existing controller.
                return _totalWinController ?? (_totalWinController = new Game184TotalWinController(_totalWinView, _container, waysCount: 1875));
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        { 
            _totalWinView = totalWinView;
        }
    }
}
