/*
 * Shows the Game148 start-free-spins popup when the slot state machine reaches the
 * begin-free-spins popup state. The listener forwards that state entry to the controller. The
 * controller fills in the counter, then posts a "default" event followed by a state event chosen
 * from the spin response and, optionally, the current free-spins mode. Closing the view resumes
 * the listener's state machine, so the game continues only after the popup closes. While the popup
 * is shown, the controller can silence background sound, registers with the popup coordinator and
 * navigation stack, and pauses the tutorial manager. All of these are undone on close.
 */
using System.Threading.Tasks;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using ReelEngine.Utils;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Events;
using Solrivex.Machines.Slots.Common.Popups.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    /// <summary>
    /// Passes the begin-free-spins popup state entry from the slot state machine to the controller.
    /// </summary>
    class Game148StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game148StartFreeSpinsController _startFreeSpinsPopupController;

        public Game148StartFreeSpinsPopupMachineListener(ServiceContainer container, Game148StartFreeSpinsController startFreeSpinsPopupController)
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
    /// Pops up the free-spins start or add screen and ties its lifetime to the game flow. The two
    /// sound flags select whether background sound stops for a "started" or an "added" event.
    /// </summary>
    class Game148StartFreeSpinsController : BaseSlotPopupController<Game148StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly bool _useViewUpdater;

        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game148StartFreeSpinsController(Game148StartFreeSpinsPopupView popupView, ServiceContainer container,
            bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode, bool useViewUpdater = false) :
            base(popupView, container, false)
        {
            _useFreespinMode = useFreespinMode;
            _useViewUpdater = useViewUpdater;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
            StateMachineListener = new Game148StartFreeSpinsPopupMachineListener(_container, this);
            // Without this, the state machine would stay paused in the popup state after the view
            // closes.
            View.Closed += StateMachineListener.StateMachine.Resume;
        }

        /// <summary>
        /// The returned task comes from View.Display. Posting "default" first resets the view
        /// before the named state is requested.
        /// </summary>
        public Task ShowPopupAsync(int count, string popupName)
        {
            var task = View.Display();
            View.SetFreeSpinsCounter(count);
            View.PostEvent(new ParamEvent<string>("default"));
            View.PostEvent(new ParamEvent<string>(popupName));
            return task;
        }

        public virtual void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();
            // A null FreeSpinsAdded shows 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded ?? 0);

            View.PostEvent(new ParamEvent<string>("default"));
            // Any event other than "started" selects the add screen.
            var targetState = current.FreeSpinsInfo.Event == "started" ? "freespins" : "freespins_add";
			if (!_useFreespinMode)
			{
                View.PostEvent(new ParamEvent<string>(targetState));
            }
			else
			{
                var freespinModeprovider = _container.GetService<IFreeSpinsModeProvider>();
                if (freespinModeprovider != null)
                {
                    // The suffix is filled only for a start popup whose response has a "SpinType"
                    // group with CollectCount other than 1. A null CollectCount also passes and
                    // yields "0".
                    string numReCollected = "";
                    if(current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(g=>g.Type == "SpinType") && !targetState.Contains("add") && current.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SpinType").CollectCount != 1)
                        numReCollected = current.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SpinType").CollectCount.GetValueOrDefault().ToString();
                    // For example, "freespins" with mode "Respin" and CollectCount 3 posts
                    // "freespins_Respin3". A mode name without "Respin" posts the plain name. If
                    // no mode provider is registered, only "default" is posted.
                    var stateName = $"{targetState}_{freespinModeprovider.CurrentMode}";
                    if (!stateName.Contains("Respin") )
                        View.PostEvent(new ParamEvent<string>(stateName));
                    else
                        View.PostEvent(new ParamEvent<string>(stateName + numReCollected));
                }
            }
            // The optional updater runs after the state events, on the underlying view node.
            if (_useViewUpdater)
            {
                var viewUpdater = _container.GetService<IFreeSpinsPopupViewUpdater>();
                viewUpdater?.UpdateViewBeforeShowingPopup(View.View);
            }
        }

        protected override void OnPopupShowing()
        {
            // The response is read from the listener's state machine at showing time. Background
            // sound stops only when the flag for this event is set and a sound controller exists.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null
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
            // The same condition is re-checked at close, so sound is restored only when it would
            // have been stopped for this response.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null
                && ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                || (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.PlayBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
        }
    }
}
