/*
 * Shows the start of free spins popup for the state machine and resumes the machine whenever the
 * popup closes. ShowPopup displays the view, sets the number of added spins, and posts a default
 * state followed by a started or added state. That state gets a mode suffix when mode is in use.
 * The showing and closed overrides can stop and restart background sound for started or added
 * events. They also register the popup with the coordinator and navigation stack and pause the
 * tutorial.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game94StartFreeSpinsPopupController : BaseSlotPopupController<Game94StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game94StartFreeSpinsPopupController(Game94StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode)
            : base(popupView, container)
        {
            // The listener is created first because Closed is wired to its state machine's Resume.
            StateMachineListener = new Game94StartFreeSpinsPopupMachineListener(container, this);

            // The state machine is resumed each time the view closes.
            popupView.Closed += StateMachineListener.StateMachine.Resume;

            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();

            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());

            View.PostEvent(new ParamEvent<string>("default"));
            const string stateForStarted = "freespins";
            const string stateForAdded = "freespins_add";
            // && binds tighter than ||. "started" always picks the start state, and
            // "groupSwitched" picks it only when the name is "freeRespin". Every other event,
            // including "added", picks the add state.
            var state = current.FreeSpinsInfo.Event == "started" || current.FreeSpinsInfo.Event == "groupSwitched" && current.FreeSpinsInfo.Name == "freeRespin" ? stateForStarted : stateForAdded;

            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(state));
            }
            else
            {
                // Without a mode provider, "default" is the only state event posted.
                var freeSpinsModeProvider = _container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsModeProvider>();

                if (freeSpinsModeProvider != null)
                {
                    // State "freespins" with mode "x" posts "freespins_x"; a null mode gives
                    // "freespins_".
                    var modeState = $"{state}_{freeSpinsModeProvider.CurrentMode}";
                    View.PostEvent(new ParamEvent<string>(modeState));
                }
            }

        }

        protected override void OnPopupShowing()
        {
            // Background sound stops only when a sound controller exists and the flag matching the
            // current event, started or added, is set.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                (_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                 _stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.StopBackgroundSound();
            }

            // The base method is not called here, so these registrations must stay paired with the
            // ones undone in OnPopupClosed.
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause();
        }

        protected override void OnPopupClosed()
        {
            // This is the same test as on showing, so sound restarts where it was stopped as long
            // as the current event has not changed in between.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                (_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                 _stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.PlayBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume();
        }
    }
}
