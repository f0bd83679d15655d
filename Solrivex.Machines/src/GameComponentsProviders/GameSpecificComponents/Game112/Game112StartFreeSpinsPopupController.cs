/*
 * Picks which animation the start-free-spins popup plays for the current spin response, or skips
 * the popup altogether, and handles background sound, the popup coordinator, the navigation stack
 * and the tutorial while the popup is open. The listener created in the constructor calls
 * ShowPopup when the game state machine enters its begin-free-spins-popup state. The game state
 * machine is resumed in one of two ways: by the view's Closed event, or directly by ShowPopup when
 * it decides not to display anything. OnPopupShowing and OnPopupClosed use the same condition, so
 * stopping and restarting the background sound stay paired.
 */
using System.Linq;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    class Game112StartFreeSpinsPopupController : BaseSlotPopupController<Game112StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game112StartFreeSpinsPopupController(Game112StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode)
            : base(popupView, container, false)
        {
            // The listener gets this controller so it can call ShowPopup back. It is created
            // before the next line because that subscription reads its StateMachine.
            StateMachineListener = new Game112StartFreeSpinsPopupMachineListener(container, this);
            // Every close of the view resumes the game state machine.
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            // "started", or "groupSwitched" to the "freeRespin" group, counts as a fresh start and
            // maps to "freespins". Any other event, such as "added", maps to "freespins_add".
            // FreeSpinsInfo is read without a null check, so it must be present.
            string eventName = current.FreeSpinsInfo.Event == "started" ||
                               (current.FreeSpinsInfo.Event == "groupSwitched" && current.FreeSpinsInfo.Name == "freeRespin")
                ? "freespins"
                : "freespins_add";

            // The special-group variants are considered only for a fresh start, and only when the
            // response carries groups.
            if (current.SpecialSymbolGroups != null && eventName != "freespins_add")
            {
                // Because && binds tighter than ||, this reads as (re-buy payment enabled) OR (any
                // BuyFeature group). For example, a BuyFeature response with both Multiplier and
                // ReTrigger groups ends up with "freespins_multiplier_retrigger".
                if (current.FreeSpinReBuyInfo?.PaymentOption != null && current.FreeSpinReBuyInfo.PaymentOption.Enabled == true
                    || current.SpecialSymbolGroups.Any(arg => arg.Type == "BuyFeature"))
                {
                    if (current.SpecialSymbolGroups.Any(arg => arg.Type == "Multiplier")
                        && current.SpecialSymbolGroups.Any(arg => arg.Type == "ReTrigger"))
                    {
                        eventName = "freespins_multiplier_retrigger";
                        // A Multiplier group with no CollectCount shows 0.
                        View.SetMultiplier(current.SpecialSymbolGroups.FirstOrDefault(arg => arg.Type == "Multiplier").CollectCount ?? 0);
                    }
                    else if (current.SpecialSymbolGroups.Any(arg => arg.Type == "Multiplier"))
                    {
                        eventName = "freespins_multiplier";
                        View.SetMultiplier(current.SpecialSymbolGroups.FirstOrDefault(arg => arg.Type == "Multiplier").CollectCount ?? 0);
                    }
                    else if (current.SpecialSymbolGroups.Any(arg => arg.Type == "ReTrigger"))
                    {
                        eventName = "freespins_retrigger";
                    }
                }
                else if (current.SpecialSymbolGroups.Any(arg => arg.Type == "Multiplier")
                    || current.SpecialSymbolGroups.Any(arg => arg.Type == "ReTrigger")
                    || current.SpecialSymbolGroups.Any(arg => arg.Type == "FreeSpinType"))
                {
                    StateMachineListener.StateMachine.Resume();
                    return;
                }
            }

            // The counter is written before the events are posted. "default" is posted before the
            // chosen event, which matches the "default" event that the view's Close sends.
            View.Display();
            // A missing FreeSpinsAdded value shows as 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());
            View.PostEvent(new ParamEvent<string>("default"));
            View.PostEvent(new ParamEvent<string>(eventName));
        }

        protected override void OnPopupShowing()
        {
            // Sound stops only for "started" with the start flag set, or for "added" with the add
            // flag set. "groupSwitched" never stops it.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null
                && ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    || _stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.StopBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

        protected override void OnPopupClosed()
        {
            // This condition mirrors OnPopupShowing, so the sound restarts only if the same
            // response had stopped it.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null
                && ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    || _stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.PlayBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
        }
    }
}
