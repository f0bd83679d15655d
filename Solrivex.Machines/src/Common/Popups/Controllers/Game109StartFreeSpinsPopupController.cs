/*
 * Shows the popup that opens or extends a free spins round and keeps play paused until the player
 * closes it. The constructor builds a listener around this controller and wires the view's Closed
 * event to resume the state machine, so closing the popup is what lets play continue. ShowPopup
 * picks a view event name from the free spins event and from the special symbol groups of the
 * state machine's current response. In freespin mode it adds the current free spins mode as a
 * suffix. OnPopupShowing and OnPopupClosed mirror each other: the first may stop background sound,
 * registers the popup and pauses the tutorial, and the second undoes each step.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game109StartFreeSpinsPopupController : BaseSlotPopupController<Game109StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game109StartFreeSpinsPopupController(Game109StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode) : base(popupView, container, false)
        {
            StateMachineListener = new Game109StartFreeSpinsPopupMachineListener(container, this);
            // The state machine instance is read once, when this delegate is bound, and Closed
            // then calls Resume on that instance.
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();
            // A null FreeSpinsAdded shows as 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());
            View.PostEvent(new ParamEvent<string>("default"));

            // The symbol groups come from the state machine's current response, not from the
            // current parameter.
            var response = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var bonuses = response.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ChangeToScatterWild").ToList();
            var wild = response.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ChangeToScatterWheel").ToList();
            string evt;
            // Any event other than "started", for example "added", gives "freespins_add" whatever
            // the symbol groups are. A "started" event with both group types gives
            // "freespin_full". With only ChangeToScatterWild groups it gives "freespin_sticky",
            // with only ChangeToScatterWheel groups "freespin_bonus", and with neither "freespin".
            if (current.FreeSpinsInfo.Event != "started")
                evt = "freespins_add";
            else if (bonuses != null && bonuses.Count > 0 && wild != null && wild.Count > 0)
            {
                evt = "freespin_full";
                // Only the first group of each type supplies a CollectCount. bonus_count_txt takes
                // the ChangeToScatterWheel count and wild_count_txt the ChangeToScatterWild count.
                View.View.FindById<BitmapTextNode>("bonus_count_txt").Text = wild.FirstOrDefault().CollectCount.ToString();
                View.View.FindById<BitmapTextNode>("wild_count_txt").Text = bonuses.FirstOrDefault().CollectCount.ToString();
            }
            else if (bonuses!= null && bonuses.Count > 0)
            {
                evt = "freespin_sticky";
                View.View.FindById<BitmapTextNode>("wild_count_txt").Text = bonuses.FirstOrDefault().CollectCount.ToString();
            }
            else if (wild != null && wild.Count > 0)
            {
                evt = "freespin_bonus";
                View.View.FindById<BitmapTextNode>("bonus_count_txt").Text = wild.FirstOrDefault().CollectCount.ToString();
            }
            else
                evt = "freespin";
            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(evt));
            }
            else
            {
                // For example, evt "freespin_sticky" with CurrentMode "M" posts
                // "freespin_sticky_M". Without a mode provider nothing more is posted, so the view
                // has only the "default" event.
                var freespinsProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (freespinsProvider == null)
                    return;
                string e = $"{evt}_{freespinsProvider.CurrentMode}";
                View.PostEvent(new ParamEvent<string>(e));
            }
        }
        protected override void OnPopupShowing()
        {
            // The start flag applies to "started" events and the add flag to "added" events, both
            // read from the state machine's current response at show time. Any other event, a null
            // FreeSpinsInfo or a missing sound controller leaves the background sound playing.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart
                  && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                 || (_stopBackgroundSoundOnAdd
                     && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.StopBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause();
        }

        protected override void OnPopupClosed()
        {
            // This repeats the OnPopupShowing condition, so sound restarts where it was stopped,
            // as long as the current response has not changed between show and close.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart
                  && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                 || (_stopBackgroundSoundOnAdd
                     && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.PlayBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume();
        }
    }
}
