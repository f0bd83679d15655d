/*
 * Shows the start-of-free-spins popup for game 91 and holds the game state machine until the popup
 * is closed. A Game91StartFreeSpinsPopupMachineListener, created here, calls ShowPopup when the
 * begin-free-spins popup state is entered, and the view's Closed event resumes the machine. While
 * the popup is up, the background sound is stopped if the flag for the current free-spins event
 * ("started" or "added") is set, and the same test on close plays it again. Showing also registers
 * the popup with the coordinator and navigation stack and pauses the tutorial manager, and closing
 * undoes each of those steps.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using JetBrains.Annotations;
using Pulse;
using Pulse.Events;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System.Linq;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game91StartFreeSpinsPopupController : BaseSlotPopupController<Game91StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        /// <summary>
        /// When true, ShowPopup posts only the "default" event and skips the "win_" tier event.
        /// </summary>
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;
        
        [CanBeNull]
        public IStateMachineListener StateMachineListener { get; private set; }
        
        public Game91StartFreeSpinsPopupController(Game91StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode)
            : base(popupView, container, false)
        {
            // The listener is built before the next line because that line reads its StateMachine
            // to subscribe Resume.
            StateMachineListener = new Game91StartFreeSpinsPopupMachineListener(container, this);
            // Closing the view resumes the state machine, which is what lets play continue past
            // the popup state.
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }
        
        /// <summary>
        /// Always returns true and closes nothing, so the back key never dismisses this popup.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();
            // A missing FreeSpinsAdded value shows as 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());
            View.PostEvent(new ParamEvent<string>("default"));
            // The response may carry no "ExpectWinning" group; then the count is left empty.
            var expectWinning = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "ExpectWinning")?.CollectCount;
            if (!_useFreespinMode)
            {
                // With CollectCount 2 this posts "win_2"; with no group the count is null and the
                // event is just "win_".
                View.PostEvent(new ParamEvent<string>("win_" + expectWinning));
            }
        }
		
		protected override void OnPopupShowing()
		{
			// Background sound is stopped only when free-spins info exists, a sound controller is
			// present and the matching flag is set, e.g. stopBackgroundSoundOnAdd with Event
			// "added".
			if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null 
				&& _slotSoundController != null 
				&& ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") 
					|| (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
			{ 
				_slotSoundController.StopBackgroundSound();
			}
			
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause();
		}

		protected override void OnPopupClosed()
		{
			// Uses the same test as OnPopupShowing, so the sound is played again only in the cases
			// where it was stopped.
			if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null 
				&& _slotSoundController != null 
				&& ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") 
					|| (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
			{ 
				_slotSoundController.PlayBackgroundSound();
			}
			
		    // Undoes the registrations made in OnPopupShowing, in the same order.
		    _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
		    _navigationStack.Unregister(this);
		    _tutorialManager.Resume();
		}
	}
}
