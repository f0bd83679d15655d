/*
 * Drives the Game111 free spins start popup. The constructor creates a state machine listener that
 * calls ShowPopup when the begin free spins popup state is entered, and wires the view's Closed
 * event to the listener's state machine Resume. ShowPopup displays the view, fills the counter and
 * posts an event whose name is built from the popup type, the free spins mode and the response's
 * ReelPrize groups. The showing and closed overrides pair up background sound, popup coordinator,
 * navigation stack and tutorial calls.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using System.Linq;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    class Game111StartFreeSpinsPopupController : BaseSlotPopupController<Game111StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;

        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game111StartFreeSpinsPopupController(Game111StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode)
            : base(popupView, container, false)
        {
            StateMachineListener = new Game111StartFreeSpinsPopupMachineListener(container, this);
            // Closing the view calls Resume on the same state machine the listener observes.
            popupView.Closed += StateMachineListener.StateMachine.Resume;

            _useFreespinMode = useFreespinMode;
            _container = container;

            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            View.Display();
            // A null FreeSpinsAdded shows as 0. The "default" event is posted before the specific
            // event below.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());
            View.PostEvent(new ParamEvent<string>("default"));

            var mode = _container.GetService<IFreeSpinsModeProvider>();
            // "freespins" is used for a start event or for a group switch into "freeRespin". Every
            // other event gives "freespins_add".
            var popupType = (current.FreeSpinsInfo.Event == "started" || (current.FreeSpinsInfo.Event == "groupSwitched" && current.FreeSpinsInfo.Name == "freeRespin")) ? "freespins" : "freespins_add";            

            // Without any ReelPrize group, the event always carries the current mode, for example
            // "freespins_add_" followed by the mode, whatever _useFreespinMode is.
            if (current.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize"))
            {
                var eventName = $"{popupType}_{mode.CurrentMode}";
                View.PostEvent(new ParamEvent<string>(eventName));

                return;
            }

            var prizeGroup = current.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");
            var upgradeGroup = current.SpecialSymbolGroups.Where(g => g.Type == "ReelPrizeWin");
            var holdingGroup = current.SpecialSymbolGroups.Where(g => g.Type == "HoldPositions");

            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(popupType));
            }
            else
            {
                if (mode != null)
                {
                    var eventName = $"{popupType}_{mode.CurrentMode}";
                    // Suffixes add up. A non-"free" response with RespinUpgraded prize and win
                    // groups, no hold positions and a RespinUp prize posts
                    // popupType_mode_super_again.
                    if (current.FreeSpinsInfo.Name != "free" && prizeGroup.Any(p => p.SubType == "RespinUpgraded") && upgradeGroup.Any(p => p.SubType == "RespinUpgraded"))
                    {
                        eventName += "_super";
                    }
                    if (current.FreeSpinsInfo.Name != "free" && !holdingGroup.Any() && prizeGroup.Any(p => p.SubType == "RespinUp"))
                    {
                        eventName += "_again";
                    }

                    View.PostEvent(new ParamEvent<string>(eventName));
                }
            }
        }

        protected override void OnPopupShowing()
        {
            // Background sound stops only if a sound controller exists, FreeSpinsInfo is present
            // and the flag matching the event is set: the start flag for "started", the add flag
            // for "added".
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.StopBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);

            _navigationStack.Register(this);

            _tutorialManager.Pause(false);
        }

        protected override void OnPopupClosed()
        {
            // Uses the same test as OnPopupShowing, so sound is restarted under the conditions it
            // was stopped, as long as the current response has not changed in between.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
                _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))) 
            {
                _slotSoundController.PlayBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);

            _navigationStack.Unregister(this);

            // Resumes the tutorial paused in OnPopupShowing.
            _tutorialManager.Resume(false);
        }
    }
}
