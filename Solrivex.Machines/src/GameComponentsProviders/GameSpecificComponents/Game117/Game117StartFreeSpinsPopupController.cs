/*
 * Shows the start free spins popup and chooses which view state it plays. The constructor creates
 * the Game117 listener, which calls ShowPopup, and makes the view's Closed event resume that
 * listener's state machine. ShowPopup resets the view to "default" and then posts "freespins" or
 * "freespins_add", or with free-spin modes a mode-suffixed name. Showing and closing stop and
 * restart background sound under the same flags, and register the popup with the coordinator,
 * navigation stack and tutorial pause.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
	internal class Game117StartFreeSpinsPopupController : 
        BaseSlotPopupController<Game117StartFreeSpinsPopupView>,
		IStateMachineListenerController
	{
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

		public Game117StartFreeSpinsPopupController (
			Game117StartFreeSpinsPopupView popupView,
			ServiceContainer container, 
			bool stopBackgroundSoundOnStart,
			bool stopBackgroundSoundOnAdd,
            bool useFreespinMode
		) : base (popupView, container, false)
		{
			StateMachineListener = new Game117StartFreeSpinsPopupMachineListener(container, this);
			// Closing the view calls Resume on the listener's state machine, so the popup's close
			// and the machine's resume happen together.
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
			View.PostEvent (new ParamEvent<string>("default"));

			// "started", or "groupSwitched" in the "freeRespin" group, plays "freespins"; any
			// other event, such as "added", plays "freespins_add".
			var eventName = (
                current.FreeSpinsInfo.Event == "started" ||
                (current.FreeSpinsInfo.Event == "groupSwitched" && current.FreeSpinsInfo.Name == "freeRespin")
			) ? "freespins" : "freespins_add";

            if (!_useFreespinMode)
            {
                
                View.PostEvent(new ParamEvent<string>(eventName));
            }
            else
            {
                // With no mode provider nothing is posted, so the view stays in the "default"
                // state sent above.
                var modeProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (modeProvider != null)
                {
                    // For example "freespins" with a CurrentMode that formats as 2 gives
                    // "freespins_2", and a "groupSwitched" event makes it
                    // "freespins_2_retriggerred".
                    var eFull = string.Format("{0}_{1}", eventName, modeProvider.CurrentMode);
                    if (current.FreeSpinsInfo.Event == "groupSwitched")
                        eFull += "_retriggerred";

                    View.PostEvent(new ParamEvent<string>(eFull));
                }
            }
		}

		protected override void OnPopupShowing ()
		{
			// Background sound stops only for a "started" event with _stopBackgroundSoundOnStart
			// set, or an "added" event with _stopBackgroundSoundOnAdd set.
			if(
                StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
				_slotSoundController != null &&
				( 
					(
						_stopBackgroundSoundOnStart && 
                        StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
					)
					||
					(
						_stopBackgroundSoundOnAdd && 
                        StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"
					)
				)
			)
			{
				_slotSoundController.StopBackgroundSound();
			}

			_slotPopupCoordinator.OnPopupShown(View.PopupId, View);
			_navigationStack.Register(this);
			_tutorialManager.Pause(false);
		}

		protected override void OnPopupClosed ()
		{
			// Repeats the check in OnPopupShowing against the current response, so sound restarts
			// under the same flag and event pairs that stopped it.
			if(
                StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null &&
				_slotSoundController != null &&
				( 
					(
						_stopBackgroundSoundOnStart && 
                        StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
					)
					||
					(
						_stopBackgroundSoundOnAdd && 
                        StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"
					)
				)
			)
			{
				_slotSoundController.PlayBackgroundSound();
			}

			_slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
			_navigationStack.Unregister(this);
			_tutorialManager.Resume(false);
		}
	}
}
