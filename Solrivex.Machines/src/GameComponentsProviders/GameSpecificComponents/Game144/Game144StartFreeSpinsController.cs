/*
 * Shows the free spins start or added popup when the state machine enters its begin-free-spins
 * popup state, and resumes the machine when the popup closes. The nested listener forwards that
 * state entry to ShowPopup. ShowPopup fills in the counter and posts a view state event chosen
 * from the response's free spins event and, optionally, the current free spins mode. Showing and
 * closing can also stop and restart background sound, and they register with the popup coordinator
 * and navigation stack and pause the tutorial.
 */
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    /// <summary>
    /// Connects the state machine to the controller; the controller creates it and exposes it as
    /// its StateMachineListener.
    /// </summary>
    internal class Game144StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game144StartFreeSpinsController _startFreeSpinsPopupController;
        
        public Game144StartFreeSpinsPopupMachineListener(ServiceContainer container, Game144StartFreeSpinsController startFreeSpinsPopupController) : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse,
            ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
    
    internal class Game144StartFreeSpinsController : BaseSlotPopupController<Game144StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly ServiceContainer _container;
        public IStateMachineListener StateMachineListener { get; private set; }
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;
        private readonly bool _useFreespinMode;
        private readonly bool _useViewUpdater;
        
        public Game144StartFreeSpinsController(Game144StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode, bool useViewUpdater = false)
            : base(popupView, container)
        {
            StateMachineListener = new Game144StartFreeSpinsPopupMachineListener(container, this);
            _useFreespinMode = useFreespinMode;
            _useViewUpdater = useViewUpdater;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        /// <summary>
        /// Shows the popup with a given count and state name and returns the display task. Unlike
        /// ShowPopup it does not subscribe to Closed, so closing this popup does not resume the
        /// state machine.
        /// </summary>
        public Task ShowPopupAsync(int count, string popupName)
        {
            var shownTask = View.Display();
            View.SetFreeSpinsCounter(count);
            View.PostEvent(new ParamEvent<string>("default"));
            View.PostEvent(new ParamEvent<string>(popupName));
            
            return shownTask;
        }
        
        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            // Paired with the unsubscribe in OnPopupClosed, so repeated showings keep a single
            // handler.
            View.Closed += ViewOnClosed;
            View.Display();
            // A missing FreeSpinsAdded shows as 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded ?? 0);
            View.PostEvent(new ParamEvent<string>("default"));
            // "started" and "groupSwitched" use the "freespins" state; every other event,
            // including "added", uses "freespins_add". The "default" event is posted first to
            // reset the view.
            var state = current.FreeSpinsInfo.Event == "started" || current.FreeSpinsInfo.Event == "groupSwitched"
                ? "freespins"
                : "freespins_add";
            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(state));
            }
            else
            {
                var freespinModeProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (freespinModeProvider != null)
                {
                    // Example: state "freespins_add" and CurrentMode M give the event
                    // "freespins_add_M". When no mode provider is registered, no state event is
                    // posted at all.
                    var fsMode = $"{state}_{freespinModeProvider.CurrentMode}";
                    View.PostEvent(new ParamEvent<string>(fsMode));
                }
            }
            
            if (_useViewUpdater)
            {
                var fsPopupViewUpdater = _container.GetService<IFreeSpinsPopupViewUpdater>();
                // Runs after the state events are posted, so the updater sees the view as it is
                // set up for this showing.
                fsPopupViewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }
        }

        private void ViewOnClosed()
        {
            // Resumes the state machine; this runs only for popups opened through ShowPopup, since
            // that is where the handler is attached.
            StateMachineListener.StateMachine.Resume();
        }

        protected override void OnPopupShowing()
        {
            // Because && binds tighter than ||, sound stops when the start flag is set and the
            // event is "started", or when the add flag is set and the event is "added". A
            // "groupSwitched" event never stops it.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _slotSoundController != null &&
                (_stopBackgroundSoundOnStart &&
                 StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                 _stopBackgroundSoundOnAdd &&
                 StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.StopBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause();
        }

        protected override void OnPopupClosed()
        {
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _slotSoundController != null &&
                (_stopBackgroundSoundOnStart &&
                 StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                 _stopBackgroundSoundOnAdd &&
                 StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                // Uses the same condition as OnPopupShowing, so background sound restarts only
                // when the current response still matches the case that stopped it.
                _slotSoundController.PlayBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume();
            View.Closed -= ViewOnClosed;
        }
    }
}
