/*
 * Drives this game's footer total-win display. The provider builds its controller lazily on the
 * first read of Controller, using the view passed to Initialize, so Initialize has to run before
 * that first read. The controller installs a game-specific listener. Its state-machine callbacks
 * choose between showing a single spin win, adding a spin win onto the free-spins total, hiding
 * the view and resetting it, and every display call passes 600. During free spins, the amount
 * reported by the feature-win holder is taken out of the spin win.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    public class Game144TotalWinController : TotalWinController
    {
        public Game144TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0, bool isMatch3Game = false) : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
        }
        /// <summary>
        /// Replaces the base listener so that the callbacks below receive the state-machine events.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game144TotalWinMachineListener(container, this);
        }
    }

    public class Game144TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;

        public Game144TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                // The controller is built once. A later Initialize call changes the stored view
                // but not the controller that already exists.
                if (_totalWinController == null)
                {
                    _totalWinController= new Game144TotalWinController(_totalWinView, _container, _waysCount, false);
                }
                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }


    class Game144TotalWinMachineListener : TotalWinMachineListener
    {
        private readonly IGame144FeatureWinHolder _featureWinHolder;

        public Game144TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _featureWinHolder = container.GetService<IGame144FeatureWinHolder>();
        }

        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // On leaving the accelerate state the listener only stops the running actions.
            _totalWinController.StopActionsOnAccelerate();
        }

        /// <summary>
        /// This empty override suppresses the base reaction when the begin-scatter state is
        /// entered.
        /// </summary>
        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // During free spins past "started" with a feature win, the first argument is the
            // free-spins total minus the spin win, and the second is the spin win minus the
            // feature win. For example, a total of 500, a spin win of 120 and a feature win of 20
            // give AddCurrentWin(380, 100, 600).
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                if (_featureWinHolder.HasFeatureWin)
                {
                    double featureWin = _featureWinHolder.GetCurrentFeatureWin();
                    _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin - featureWin, 600);
                }
                else
                {
                    // Without a feature win, the full free-spins total and the whole spin win are
                    // passed.
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                }
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Regular spins show their win unless a special symbol group of type "FSInfoRemoved"
            // is present.
            if (!current.IsFreeSpins && (current.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any(arg => arg.Type == "FSInfoRemoved")))
            {
                  _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            double endFreespinsTotalWin = currentResponse.TotalWin;
            // At the end of free spins, the round total and the last spin's win are added.
            _totalWinController.AddTotalWin(currentResponse.FreeSpinsInfo.TotalWin.Value, endFreespinsTotalWin, 600);
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A finished free-spins round that is not a respin hides the view. A respin inside
            // free spins that is not finished only resets the win state.
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // At the start of free spins the view is hidden and its win state is cleared.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
    }
}
