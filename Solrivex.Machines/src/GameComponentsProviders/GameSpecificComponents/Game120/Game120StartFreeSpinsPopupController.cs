/*
 * Shows the Game120 start-free-spins popup when the game state machine reaches the
 * begin-free-spins popup state, through a listener that calls ShowPopup with the current and
 * previous spin responses. ShowPopup fills the counter and posts view events, and closing the view
 * resumes the listener's state machine. While the popup is up it is registered with the popup
 * coordinator and navigation stack and the tutorial is paused. Background sound may also be
 * stopped for "started" or "added" events, and all of this is undone on close.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    internal class Game120StartFreeSpinsPopupController : BaseSlotPopupController<Game120StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        public IStateMachineListener StateMachineListener { get; private set; }
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public Game120StartFreeSpinsPopupController(Game120StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode) 
            : base(popupView, container, false)
        {
            // The listener must exist before the Closed subscription that follows, since that
            // subscription reads its StateMachine; closing the popup then resumes that state
            // machine.
            StateMachineListener = new Game120StartFreeSpinsPopupMachineListener(container, this);
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();
            // A null FreeSpinsAdded shows 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());
            // Posting "default" before the animation event resets the view's states, so a popup
            // shown again re-enters its animation state.
            View.PostEvent(new ParamEvent<string>("default"));
            // "started" and "groupSwitched" use the start animation, any other event the add one;
            // with free spin mode on, the group name picks the mode, e.g. group "red" gives
            // "freespins_red" or "freespins_add_red"; otherwise "freespins" or "freespins_add".
            string text = (current.FreeSpinsInfo.Event == "started" || current.FreeSpinsInfo.Event == "groupSwitched" ? "freespins" : "freespins_add") + (_useFreespinMode ? "_" + current.FreeSpinsInfo.CurrentFreeSpinsGroup.Name : "");
            View.PostEvent(new ParamEvent<string>(text));
        }

        protected override void OnPopupShowing()
        {
            // OnPopupClosed makes the same test, so sound stopped here is played again on close as
            // long as the current response's event is unchanged; "groupSwitched" and any other
            // event leave the sound alone.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                 (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.StopBackgroundSound();
            }
            // Each step here is reversed in OnPopupClosed.
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause();
        }
        protected override void OnPopupClosed()
        {
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                 (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.PlayBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume();
        }
    }
}
