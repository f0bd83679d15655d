/*
 * Shows the start of free spins popup and resumes the game state machine whenever the popup
 * closes. The listener calls ShowPopup when the machine enters the begin popup state. ShowPopup
 * posts a default state, then a started or added state with an optional mode suffix, and lets an
 * optional view updater adjust the view. ShowPopupAsync displays the same view with a count and
 * state chosen by the caller and returns the display task. Showing and closing can stop and
 * restart background sound, and they register the popup with the coordinator, navigation stack and
 * tutorial pause.
 */
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common.Popups.Views;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Events;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class StartFreeSpinsPopupController : BaseSlotPopupController<StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly bool _useViewUpdater;
        protected readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public StartFreeSpinsPopupController(StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode, bool useViewUpdater = false)
          : base(popupView, container)
        {
            _useFreespinMode = useFreespinMode;
            _useViewUpdater = useViewUpdater;

            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;

            // The listener must exist before Closed is wired, because Resume is taken from its
            // state machine.
            StateMachineListener = new StartFreeSpinsPopupMachineListener(_container, this);

            View.Closed += StateMachineListener.StateMachine.Resume;
        }

        public Task ShowPopupAsync(int count, string popupName)
        {
            // Display starts before the counter and states are set, as in ShowPopup, and its task
            // is returned to the caller without being awaited.
            var result = View.Display();

            View.SetFreeSpinsCounter(count);

            View.PostEvent(new ParamEvent<string>("default"));

            // popupName is posted as a view state after "default", just as ShowPopup posts its
            // computed state.
            View.PostEvent(new ParamEvent<string>(popupName));

            return result;
        }

        public virtual void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();

            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());

            View.PostEvent(new ParamEvent<string>("default"));
            const string stateForStarted = "freespins";
            const string stateForAdded = "freespins_add";
            // Only "started" picks the start state; any other event shows the add state.
            var state = current.FreeSpinsInfo.Event == "started" ? stateForStarted : stateForAdded;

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
                    // State "freespins_add" with mode "x" posts "freespins_add_x"; a null mode
                    // leaves a trailing underscore.
                    var modeState = $"{state}_{freeSpinsModeProvider.CurrentMode}";
                    View.PostEvent(new ParamEvent<string>(modeState));
                }
            }

            // The updater runs after Display and the state events, and it is skipped when the
            // service is missing.
            if (_useViewUpdater)
            {
                var viewUpdater = _container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }
        }

        protected override void OnPopupShowing()
        {
            // Background sound stops only when a sound controller exists and the flag matching the
            // current event is set.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                (_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
                 _stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.StopBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause();
        }

        protected override void OnPopupClosed()
        {
            // This is the same test as on showing, so sound restarts only where it was stopped,
            // provided the current event is unchanged.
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
