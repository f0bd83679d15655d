/*
 * Shows the Game106 start-free-spins popup and prepares the reels for free spins. The constructor
 * creates the matching state-machine listener and makes closing the popup resume that state
 * machine. It also subscribes to the view's "listener" node, whose events switch the symbols to
 * the free-spin set, freeze reels and move the reel background to its "fs" state. ShowPopup fills
 * in the counter and posts animation events chosen from the response. The overridden show and
 * close hooks replace the base sound handling with a check on whether spins were started or added.
 */
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    class Game106StartFreeSpinsPopupController : BaseSlotPopupController<Game106StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        /// <summary>
        /// When true, the current free-spins mode is appended to the animation event name.
        /// </summary>
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;
        private readonly IResourceEntityListener _listener;
        private readonly Game106ResponsePreProccesser _preProccesser;
        private readonly Game106FreezeReelsProvider _freezeReelsProvider;
        protected Node _root;
        
        public Game106StartFreeSpinsPopupController(Game106StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart,
            bool stopBackgroundSoundOnAdd, bool useFreespinMode) : base(popupView, container, false)
        {
            StateMachineListener = new Game106StartFreeSpinsPopupMachineListener(container, this);

            // This is added after the base constructor's OnPopupClosed subscription, so the
            // popup's close bookkeeping runs before the state machine resumes. The listener's
            // StateMachine must already exist at this point.
            popupView.Closed += StateMachineListener.StateMachine.Resume;

            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;

            // The view must contain a node with id "listener"; every event that node processes
            // triggers onListenerEvent.
            var listenNode = View.View.FindById("listener");
            _listener = new NodeListenerWrapper(listenNode);
            _listener.EventProcessed += onListenerEvent;

            _preProccesser = Container.GetService<Game106ResponsePreProccesser>();
            _freezeReelsProvider = Container.GetService<Game106FreezeReelsProvider>();
            var game = container.GetService<reelengine.pcl.ISlotGame>();
            _root = game.GameNode;
        }

        /// <summary>
        /// The event payload is ignored, and each processed event repeats all three steps.
        /// </summary>
        private void onListenerEvent(string obj)
        {
            _preProccesser.ChangeIconsToFsType();
            _freezeReelsProvider.FreezeReelOnStartFreespins();
            _root.FindById("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs"));
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();

            // A missing added-spins count is shown as zero.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());

            // Posting "default" first resets the view before the specific animation event is sent.
            View.PostEvent(new ParamEvent<string>("default"));
            // Any Event other than "started", for example "added", selects "freespins_add".
            var eventName = current.FreeSpinsInfo.Event == "started" ? "freespins" : "freespins_add";

            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(eventName));

            }
            else
            {
                // With mode support, the mode is appended: "freespins" with a mode that prints as
                // X becomes "freespins_X". If no provider is registered, only "default" is posted.
                var fsModeProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (fsModeProvider != null)
                {
                    var finalEventName = $"{eventName}_{fsModeProvider.CurrentMode}";
                    View.PostEvent(new ParamEvent<string>(finalEventName));
                }
            }
        }

        /// <summary>
        /// Does not call the base hook, because base sound handling is off (false was passed to
        /// base); the coordinator, navigation and tutorial steps are repeated here instead.
        /// </summary>
        protected override void OnPopupShowing()
        {
            if ((StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null) &&
                (_slotSoundController != null))
            {
                // Sound stops only for the event types that the two flags enable; a null
                // FreeSpinsInfo or a missing sound controller skips sound entirely.
                if ((_stopBackgroundSoundOnStart &&
                     StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                    (_stopBackgroundSoundOnAdd &&
                     StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
                {
                    _slotSoundController.StopBackgroundSound();
                }
            }
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

        protected override void OnPopupClosed()
        {
            if ((StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null) &&
                (_slotSoundController != null))
            {
                // Uses the same condition as OnPopupShowing, evaluated on the response that is
                // current at closing time.
                if ((_stopBackgroundSoundOnStart &&
                     StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") ||
                    (_stopBackgroundSoundOnAdd &&
                     StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
                {
                    _slotSoundController.PlayBackgroundSound();
                }
            }
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
        }

        public IStateMachineListener StateMachineListener { get; private set; }
    }
}
