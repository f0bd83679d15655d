/*
 * Drives the free spins start/add popup for game 133. The state-machine listener built in the
 * constructor calls ShowPopup when the begin-free-spins-popup state is entered. ShowPopup displays
 * the view, fills the counter and posts the popup state, and the view's Closed event resumes the
 * game state machine. OnPopupShowing and OnPopupClosed are a pair: they stop and restart the
 * background sound, register and unregister with the popup coordinator and navigation stack, and
 * pause and resume the tutorial.
 */
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    class Game133StartFreeSpinsController : BaseSlotPopupController<Game133StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        public IStateMachineListener StateMachineListener { get; private set; }
        private readonly bool _useFreespinMode;
        private readonly bool _useViewUpdater;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;
        
        public Game133StartFreeSpinsController(Game133StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode, bool useViewUpdater = false) : base(popupView, container, false)
        {
            StateMachineListener = new Game133StartFreeSpinsPopupMachineListener(container, this);
            _useFreespinMode = useFreespinMode;
            _useViewUpdater = useViewUpdater;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }
        
        /// <summary>
        /// For callers that pick the popup state themselves. It posts "default" and then popupName
        /// and returns the display task. It does not hook Closed, so closing this popup does not
        /// resume the state machine from here.
        /// </summary>
        public Task ShowPopupAsync(int count, string popupName)
        {
            var task = View.Display();
            View.SetFreeSpinsCounter(count);
            View.PostEvent(new ParamEvent<string>("default"));
            View.PostEvent(new ParamEvent<string>(popupName));
            return task;
        }
        
        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            // Hooked before Display so that closing always resumes the paused state machine.
            // OnPopupClosed removes the handler, so repeated showings do not stack it.
            View.Closed += ViewOnClosed;
            View.Display();
            // A missing FreeSpinsAdded shows 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());
            View.PostEvent(new ParamEvent<string>("default"));
            // Any event other than "started", such as "added", selects the add variant.
            var popupName = current.FreeSpinsInfo.Event == "started" ? "freespins" : "freespins_add";
            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(popupName));
            }
            else
            {
                var _freespinModeProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (_freespinModeProvider != null)
                {
                    // In free spin mode the current mode is appended to the state name as
                    // "{popupName}_{mode}". With no mode provider, nothing is posted after
                    // "default".
                    var _freePopUpState = string.Format("{0}_{1}", popupName, _freespinModeProvider.CurrentMode);
                    View.PostEvent(new ParamEvent<string>(_freePopUpState));
                }
            }

            if (_useViewUpdater)
            {
                var viewUpdater = _container.GetService<IFreeSpinsPopupViewUpdater>();
                if (viewUpdater == null)
                {
                    
                    // Without an updater, the view is shown unchanged.
                    return;
                }
                viewUpdater.UpdateViewBeforeShowingPopup(View.View);
            }
        }
        
        
        private void ViewOnClosed()
        {
            StateMachineListener.StateMachine.Resume();
        }

        protected override void OnPopupShowing()
        {
            
            // Background sound stops only for the event kind that its flag enables. OnPopupClosed
            // tests the same condition, so sound restarts only where it was stopped, provided
            // CurrentResponse has not changed in between.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                 (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.StopBackgroundSound();
            }
            
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause();
        }

        protected override void OnPopupClosed()
        {
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                 (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.PlayBackgroundSound();
            }
                
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume();
            View.Closed -= ViewOnClosed;
        }
    }
}
