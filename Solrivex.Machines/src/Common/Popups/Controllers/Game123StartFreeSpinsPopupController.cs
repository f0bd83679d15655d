/*
 * Responds to the game state machine's begin-free-spins popup state by filling and opening a
 * popup, then pausing other game activity while it is shown. The listener receives that state and
 * hands both spin responses to the controller's ShowPopup. ShowPopup displays the view, sets the
 * awarded spin count and posts one state event that picks the popup variant, with a mode suffix in
 * free-spin mode. The show and close hooks are symmetric: sound, popup coordinator, navigation
 * stack and tutorial are changed on show and restored on close.
 */
using System.Linq;
using Pulse;
using Pulse.Events;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// Forwards the begin-free-spins popup state to the controller.
    /// </summary>
    internal class Game123StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game123StartFreeSpinsPopupController _startFreeSpinsPopupController;
        public Game123StartFreeSpinsPopupMachineListener(ServiceContainer container, Game123StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        /// <summary>
        /// Runs on each entry into the begin-free-spins popup state and hands both responses to the
        /// controller.
        /// </summary>
        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }

    internal class Game123StartFreeSpinsPopupController : BaseSlotPopupController<Game123StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game123StartFreeSpinsPopupController(Game123StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart, bool stopBackgroundSoundOnAdd, bool useFreespinMode) : base(popupView, container)
        {
            // The listener must exist before the next statement, because that statement reads its
            // StateMachine to subscribe Resume.
            StateMachineListener = new Game123StartFreeSpinsPopupMachineListener(container, this);

            // The game state machine stays paused while the popup is open and resumes once the
            // view closes.
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();
            // current.FreeSpinsInfo must be non-null here or this throws; a null FreeSpinsAdded
            // shows 0.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());
            // "default" is posted before the variant event below, so the view's state machine is
            // first sent to its default state.
            View.PostEvent(new ParamEvent<string>("default"));
            
            // Any event other than "started" is treated as an added-spins award.
            var eventTrigger = current.FreeSpinsInfo.Event == "started" ? "freespins" : "freespins_add";

            // Both filters test the same type, so this yields the first FeatureType group, or null
            // when there are no groups or no match.
            var jpMultiplyerGroup = current.SpecialSymbolGroups?.Where(g => g.Type == "FeatureType")
                .FirstOrDefault(g => g.Type == "FeatureType");

            // This is null when SpecialSymbolGroups is null, and otherwise a list that may be
            // empty; the check below handles both cases.
            var wgMultiplyerGroup = current.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && x.SubType == "x2").ToList();

            // The multiplier variant is used only on a start with a FeatureType group of subtype
            // freeGame or freeGameBase and at least one x2 SymbolPrice group.
            if (current.FreeSpinsInfo.Event == "started" && jpMultiplyerGroup != null && (jpMultiplyerGroup.SubType == "freeGameBase" || jpMultiplyerGroup.SubType == "freeGame"))
            {
                if (wgMultiplyerGroup != null && wgMultiplyerGroup.Count > 0)
                {
                    // For example, a "started" event with a freeGame FeatureType group and one x2
                    // SymbolPrice group posts "freespins_multiplier" instead of "freespins".
                    eventTrigger = "freespins_multiplier";
                }
            }
            
            if (!_useFreespinMode)
            {
                // Without free-spin mode the bare trigger is posted, for example "freespins_add",
                // and the mode provider is never queried.
                View.PostEvent(new ParamEvent<string>(eventTrigger));
                return;
            }

            var provider = _container.GetService<IFreeSpinsModeProvider>();
            // In free-spin mode the state name carries the current mode, e.g. "freespins_2";
            // without a provider no state event is posted.
            if (provider != null)
            {
                var stateName = string.Format("{0}_{1}", eventTrigger, provider.CurrentMode);
                View.PostEvent(new ParamEvent<string>(stateName));
            }
        }

        /// <summary>
        /// Runs as the popup opens; every registration made here is undone in OnPopupClosed.
        /// </summary>
        protected override void OnPopupShowing()
        {
            // The same condition guards stopping and replaying, so background sound is restored
            // only when this popup stopped it.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.StopBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);

            _navigationStack.Register(this);
            // The tutorial stays paused for as long as the popup is open and resumes only from
            // OnPopupClosed.
            _tutorialManager.Pause();
        }

        protected override void OnPopupClosed()
        {
            // This reads the response current at close time, so if the event changes while the
            // popup is open, the sound may not be replayed.
            if (StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                ((_stopBackgroundSoundOnStart && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                (_stopBackgroundSoundOnAdd && StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")))
            {
                _slotSoundController.PlayBackgroundSound();
            }

            // The steps mirror OnPopupShowing: the coordinator is notified, the controller leaves
            // the navigation stack and the tutorial resumes.
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume();
        }
    }
}
