/*
 * Shows the start or add free spins popup when the game state machine enters its begin-free-spins
 * popup state. The listener passes the current and previous responses to ShowPopup, which sets the
 * counter and picks a view state from the free spins event, the options and the optional mode. The
 * view's Closed event then resumes the state machine. OnPopupShowing and OnPopupClosed work as a
 * pair: sound stop and play, coordinator shown and hidden, navigation register and unregister,
 * tutorial pause and resume.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.Utils;
using System.Threading.Tasks;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class ExtendedStartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly ExtendedStartFreeSpinsController _startFreeSpinsPopupController;

        public ExtendedStartFreeSpinsPopupMachineListener(ServiceContainer container, ExtendedStartFreeSpinsController startFreeSpinsPopupController)
            : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }

    public class ExtendedStartFreeSpinsController : BaseSlotPopupController<ExtendedStartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private bool _useFreespinMode;
        private bool _useViewUpdater;
        private ServiceContainer _container;
        public IStateMachineListener StateMachineListener { get; private set; }
        private bool _stopBackgroundSoundOnStart;
        private bool _stopBackgroundSoundOnAdd;
        private bool _defaultPopupOnGroupSwitch;
        private bool _addPopupIfAddedToCurrentGroupOnGroupSwitch;
        private bool _animateCounter;

        public ExtendedStartFreeSpinsController(ExtendedStartFreeSpinsPopupView popupView, ServiceContainer container,
            bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode, bool useViewUpdater = false, 
            bool defaultPopupOnGroupSwitch = true, bool addPopupIfAddedToCurrentGroupOnGroupSwitch = false, bool animateCounter = false) 
            : base(popupView, container)
        {
            // A listener factory from the container is used when one is registered and returns an
            // instance; otherwise the default listener, which forwards into ShowPopup, is built.
            StateMachineListener = container.GetService<IExtendedStartFreeSpinsPopupMachineListenerFactory>()?.CreateInstance(this) ?? new ExtendedStartFreeSpinsPopupMachineListener(container, this);
            _useFreespinMode = useFreespinMode;
            _defaultPopupOnGroupSwitch = defaultPopupOnGroupSwitch;
            _addPopupIfAddedToCurrentGroupOnGroupSwitch = addPopupIfAddedToCurrentGroupOnGroupSwitch;
            _animateCounter = animateCounter;
            _useViewUpdater = useViewUpdater;
            _container = container;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
        }

        /// <summary>
        /// Shows the popup with a given count and view state name, skipping the response-based
        /// choice; the returned task is the one Display gives, taken before the counter and events
        /// are set.
        /// </summary>
        public Task ShowPopupAsync(int count, string popupName)
        {
            if (_useViewUpdater)
            {
                _container.GetService<IFreeSpinsPopupViewUpdater>()?.UpdateViewBeforeShowingPopup(View.View);
            }

            var task = View.Display();

            View.SetFreeSpinsCounter(count, _animateCounter);

            // Posting default before the named state puts the view's state machine back at its
            // base state first.
            View.PostEvent(new ParamEvent<string>("default"));
            View.PostEvent(new ParamEvent<string>(popupName));

            return task;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            // Closed is unsubscribed again in OnPopupClosed; CloseClicked runs the view updater's
            // closing hook.
            View.Closed += ViewOnClosed;
            View.CloseClicked += OnCloseClicked;

            View.Display();
            // A null FreeSpinsAdded shows as 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault(), _animateCounter);
            View.PostEvent(new ParamEvent<string>("default"));
            // Event started gives the freespins state and any other event gives freespins_add;
            // with _defaultPopupOnGroupSwitch, groupSwitched also gives freespins.
            var popupMarker = (current.FreeSpinsInfo.Event == "started") ? "freespins" : "freespins_add";
            if(_defaultPopupOnGroupSwitch)
            {
                popupMarker = ((current.FreeSpinsInfo.Event == "started") || current.FreeSpinsInfo.Event == "groupSwitched") ? "freespins" : "freespins_add";
            }

            // On a group switch, the add popup is shown instead when the previous response already
            // held the now-current group and that group grew by exactly the added spins. For
            // example, a previous count of 5 plus 3 added equals a current count of 8. A null
            // FreeSpinsAdded makes the sum null, so the test fails.
            if (_addPopupIfAddedToCurrentGroupOnGroupSwitch && current.FreeSpinsInfo.Event == "groupSwitched")
            {
                var prevGroup = previous.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(group => group.Name == current.FreeSpinsInfo.Name);
                if(prevGroup != null && ((prevGroup.Count + current.FreeSpinsInfo.FreeSpinsAdded) == current.FreeSpinsInfo.CurrentFreeSpinsGroup.Count))
                {
                    popupMarker = "freespins_add";
                }
            }

            // In free spin mode the state id is the marker joined to the current mode, as in
            // freespins_add_{mode}; with no mode provider no state event is posted.
            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(popupMarker));
            }
            else
            {
                var modeProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (modeProvider != null)
                {
                    var stateId = $"{popupMarker}_{modeProvider.CurrentMode}";
                    View.PostEvent(new ParamEvent<string>(stateId));
                }
            }

            if (_useViewUpdater)
            {
                _container.GetService<IFreeSpinsPopupViewUpdater>()?.UpdateViewBeforeShowingPopup(View.View);
            }
        }

        /// <summary>
        /// Resumes the game state machine so play moves on once the popup has closed.
        /// </summary>
        protected virtual void ViewOnClosed()
        {
            StateMachineListener.StateMachine.Resume();
        }

        protected override void OnPopupShowing()
        {
            // Background sound stops only for a started event with _stopBackgroundSoundOnStart, or
            // for an added event with _stopBackgroundSoundOnAdd. OnPopupClosed tests the same
            // condition against the current response, so the sound is played again only when that
            // response still meets it.
            if(StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null 
                && ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                || (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.StopBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
            
        }

        protected override void OnPopupClosed()
        {
            if(StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null 
                && ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                || (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.PlayBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
            View.Closed -= ViewOnClosed;
        }

        protected void OnCloseClicked()
        {
            // Raised by the view's start button handler before any close animation, letting the
            // view updater change the view before it closes.
            if (_useViewUpdater)
            {
                _container.GetService<IFreeSpinsPopupViewUpdater>()?.UpdateViewBeforeClosingPopup(View.View);
            }
        }
    }
}
