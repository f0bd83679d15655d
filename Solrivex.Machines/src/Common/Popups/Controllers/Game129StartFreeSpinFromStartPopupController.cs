/*
 * Shows the popup for free spins that start or are added. The listener forwards entry into the
 * begin-free-spins popup state to ShowPopup, which displays the count of added spins and posts a
 * view state event chosen from the free spins event, group and mode. The state machine stays
 * paused until the view closes. Background sound is handled here rather than in the base, stopped
 * on show and played on close for "started" or "added" events, depending on two flags. Showing
 * also registers the popup with the coordinator and navigation stack and pauses the tutorial;
 * closing undoes each step.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// Not too good implementation, because of StartFreeGames popup should be independent
    /// </summary>
    internal class Game129StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game129StartFreeSpinsPopupController _startFreeSpinsPopupController;

        public Game129StartFreeSpinsPopupMachineListener(ServiceContainer container, Game129StartFreeSpinsPopupController startFreeSpinsPopupController)
            : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }

    /// <summary>
    /// <para>Show free spins added popup.</para>
    /// </summary>
    internal class Game129StartFreeSpinsPopupController : BaseSlotPopupController<Game129StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        /// <summary>
        /// State machine listener
        /// </summary>
        public IStateMachineListener StateMachineListener { get; private set; }
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public Game129StartFreeSpinsPopupController(Game129StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode)
            : base(popupView, container, false)	//stopBackgroundSound will be made manual, because of no server response in popup controller constructor
        {
            StateMachineListener = new Game129StartFreeSpinsPopupMachineListener(container, this);
            // Resume runs on every close, so the game waits while the popup is open.
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded ?? 0);
            // "default" is posted first so the view resets before the specific state event that
            // follows.
            View.PostEvent(new ParamEvent<string>("default"));

            // Example: Event "started", or "groupSwitched" with Name "freeRespin", gives
            // "freespins"; Event "added" gives "freespins_add".
            string state = ((current.FreeSpinsInfo.Event == "started") || (current.FreeSpinsInfo.Event == "groupSwitched" && current.FreeSpinsInfo.Name == "freeRespin")) ? "freespins" : "freespins_add";

		    // A current group named "Boxing" overrides the state in every mode.
		    if (current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Boxing")
		    {
                state = "freespins_add_freeRespin";
                View.PostEvent(new ParamEvent<string>(state));
            }
		    else
		    {
		        if (!_useFreespinMode)
		        {
		            View.PostEvent(new ParamEvent<string>(state));
		        }
		        else
		        {
		            var freeSpinsModeProvider = _container.GetService<IFreeSpinsModeProvider>();
					// When no mode provider is registered, only the "default" event is posted.
					if (freeSpinsModeProvider != null)
					{
					    // The current mode is appended after an underscore, so "freespins" with
					    // mode "M" gives "freespins_M".
					    var newState = string.Format("{0}_{1}", state, freeSpinsModeProvider.CurrentMode);
					    View.PostEvent(new ParamEvent<string>(newState));
					}
		        }
		    }
        }

        protected override void OnPopupShowing()
        {
            // Sound stops only when FreeSpinsInfo and a sound controller exist and the flag
            // matches the event, for example _stopBackgroundSoundOnAdd with Event "added".
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                 (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.StopBackgroundSound();
            }

            // The popup registers with the coordinator and navigation stack and pauses the
            // tutorial; OnPopupClosed reverses each of these.
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

        protected override void OnPopupClosed()
        {
            // The same test runs again against the response current at close, so sound is played
            // back under the same conditions that stopped it.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                 (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.PlayBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
        }
    }
}
