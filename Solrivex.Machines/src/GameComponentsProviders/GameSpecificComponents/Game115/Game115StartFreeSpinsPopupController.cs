/*
 * Shows the start-free-spins popup and ties its lifetime to the slot state machine. The listener
 * created here calls ShowPopup on entering the begin-free-spins popup state. The view's Closed
 * event resumes that listener's state machine. The show and close hooks pair up background sound,
 * popup coordination, the navigation stack and the tutorial.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    internal class Game115StartFreeSpinsPopupController : BaseSlotPopupController<Game115StartFreeSpinsPopupView>,
        IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game115StartFreeSpinsPopupController(
            Game115StartFreeSpinsPopupView popupView, ServiceContainer container,
            bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd,  bool useFreespinMode)
            : base(popupView, container, false)
        {
            // The listener gets this controller so it can call ShowPopup. Subscribing Resume to
            // Closed links the popup's closing to that state machine continuing.
            StateMachineListener = new Game115StartFreeSpinsPopupMachineListener(container, this);
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            View.Display();
            // The counter shows FreeSpinsAdded, or 0 when it is null; 'default' is posted before
            // the chosen event.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded ?? 0);
            View.PostEvent(new ParamEvent<string>("default"));
            
            // A 'started' event maps to 'freespins' and any other to 'freespins_add', except that
            // 'added' in a freeRespin round also uses 'freespins'.
            var eventName = current.FreeSpinsInfo.Event == "started" ? "freespins" : "freespins_add";

            if (current.FreeSpinsInfo.Event == "added" && current.FreeSpinsInfo.Name == "freeRespin")
            {
                eventName = "freespins";
            }
            
            // In mode mode, the current mode is appended, e.g. 'freespins_add' with mode M gives
            // 'freespins_add_M'. Without a registered mode provider, nothing is posted.
            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(eventName));
            }
            else
            {
                var freeSpinsModeProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (freeSpinsModeProvider != null)
                {
                    var eventNameWithMode = $"{eventName}_{freeSpinsModeProvider.CurrentMode}";
                    View.PostEvent(new ParamEvent<string>(eventNameWithMode));
                }
            }
        }

        protected override void OnPopupShowing()
        {
            // Sound stops only when FreeSpinsInfo and a sound controller exist and the flag for
            // this event is set. OnPopupClosed repeats this exact condition to restart the sound,
            // keeping the two paired.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                (_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event ==
                  "started" ||  _stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event ==
                  "added"))
            {
                _slotSoundController.StopBackgroundSound();
            }
            
            // Each call has a counterpart in OnPopupClosed: shown/hidden, register/unregister,
            // pause/resume.
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

        protected override void OnPopupClosed()
        {
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                (_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event ==
                  "started" ||  _stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event ==
                  "added"))
            {
                _slotSoundController.PlayBackgroundSound();
            }

            // A freeRespin round turns the reel fade off when the popup closes.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
            {
                _container.GetService<IFadeReelsProvider>().EnableFade(false);
            }
            
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
        }
    }
}
