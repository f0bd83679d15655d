/*
 * Runs the Game62 start-free-spins popup and a HUD banner for special free-spin rounds. The
 * listener reacts to state-machine steps. Entering the begin-free-spins popup state calls the
 * controller's ShowPopup. Free spins, or their recovery, whose name marks a finish or wild spin
 * turn the "anotherFSstates" node on and set its text, and leaving the end-free-spins popup turns
 * it off and clears the text. The controller builds that listener, resumes its state machine when
 * the popup closes and posts counter and animation events. It also stops or restarts background
 * sound, but only for started or added rounds as its flags select.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    class Game62StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game62StartFreeSpinsPopupController _startFreeSpinsPopupController;
        private Node _hudNode;
        private Node _gameNode;
        private IClientProperties _clientProperties;

        public Game62StartFreeSpinsPopupMachineListener(ServiceContainer container,
            Game62StartFreeSpinsPopupController startFreeSpinsPopupController) : base(container)
        {
            _clientProperties = container.GetService<IClientProperties>();
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
            var game = container.GetService<reelengine.pcl.ISlotGame>();
            _gameNode = game.GameNode;
            _hudNode = _gameNode.FindById("hudMovingNode");
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsEntered(currentResponse, previousResponse);

            // Only show for finish and WildSpin
            if (!string.IsNullOrEmpty(currentResponse.FreeSpinsInfo.Name) && (
                currentResponse.FreeSpinsInfo.Name.Contains("finish") ||
                currentResponse.FreeSpinsInfo.Name.Contains("wildSpin")))
            {
                // Name matching is ordinal and case-sensitive: "wildSpin_3" matches but "WildSpin"
                // does not, and a null or empty name never shows the banner.
                AddWinTypeSceneOnHud();
            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnFreeSpinRecoveryEntered(currentResponse, previousResponse);

            // Only show for finish and WildSpin
            if (!string.IsNullOrEmpty(currentResponse.FreeSpinsInfo.Name) && (
                currentResponse.FreeSpinsInfo.Name.Contains("finish") ||
                currentResponse.FreeSpinsInfo.Name.Contains("wildSpin")))
            {

                // Same rule as for normal free spins, so a restored session shows the banner
                // again.
                AddWinTypeSceneOnHud();

            }
        }

        private void AddWinTypeSceneOnHud()
        {
            // With the null-conditional calls, a missing node or state machine skips the event,
            // but the text node below must exist.
            _gameNode.FindById("anotherFSstates")
                ?.StateMachine?.SendEvent(new ParamEvent<string>("anotherFS_on"));

            var textNode = _gameNode.FindById<TextRendererNode>("anotherFStext");
            // The same text is set for both finish and wild-spin rounds.
            textNode.Text = "WILD SPIN";
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // There is no base call here; displaying the popup is the only action for this state.
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);

        }

        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndFreeSpinsPopupExited(currentResponse, previousResponse);
            // Runs after the base handling, so the banner is removed once the end popup state has
            // been left.
            DeleteWinTypeSceneFromHud();
        }

        private void DeleteWinTypeSceneFromHud()
        {
            _gameNode.FindById("anotherFSstates")
                ?.StateMachine?.SendEvent(new ParamEvent<string>("anotherFS_off"));
            var textNode = _gameNode.FindById<TextRendererNode>("anotherFStext");
            textNode.Text = "";
        }
    }

    class Game62StartFreeSpinsPopupController : BaseSlotPopupController<Game62StartFreeSpinsPopupView>, IStateMachineListenerController
    {
        private readonly bool _useFreespinMode;
        private readonly ServiceContainer _container;
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;

        public Game62StartFreeSpinsPopupController(Game62StartFreeSpinsPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart,
            bool stopBackgroundSoundOnAdd, bool useFreespinMode) : base(popupView, container, false)
        {
            StateMachineListener = new Game62StartFreeSpinsPopupMachineListener(container, this);

            // This is added after the base constructor's OnPopupClosed subscription, so close
            // bookkeeping runs before the state machine resumes; the listener's StateMachine must
            // already exist here.
            popupView.Closed += StateMachineListener.StateMachine.Resume;

            _useFreespinMode = useFreespinMode;
            _container = container;
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;
        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();

            // A missing added-spins count is shown as zero.
            View.SetFreeSpinsCounter(current.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault());

            View.PostEvent(new ParamEvent<string>("default"));
            // "started" selects "freespins"; any other Event, such as "added", selects
            // "freespins_add", after "default" has reset the view.
            var eventName = current.FreeSpinsInfo.Event == "started" ? "freespins" : "freespins_add";

            if (!_useFreespinMode)
            {
                View.PostEvent(new ParamEvent<string>(eventName));

            }
            else
            {
                // The mode is appended as "_" plus CurrentMode. If no provider is registered, only
                // "default" is posted.
                var fsModeProvider = _container.GetService<IFreeSpinsModeProvider>();
                if (fsModeProvider != null)
                {
                    var finalEventName = $"{eventName}_{fsModeProvider.CurrentMode}";
                    View.PostEvent(new ParamEvent<string>(finalEventName));
                }
            }
        }

        /// <summary>
        /// Replaces the base hook entirely, since base sound handling is disabled by the false
        /// passed to base; sound stops only for the event types that the two flags enable.
        /// </summary>
        protected override void OnPopupShowing()
        {
            if ((StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null) &&
                (_slotSoundController != null))
            {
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
            // Checks the showing condition again against the response that is current at closing
            // time, then undoes the coordinator, navigation and tutorial steps.
            if ((StateMachineListener.StateMachine.CurrentResponse.FreeSpinsInfo != null) &&
                (_slotSoundController != null))
            {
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
