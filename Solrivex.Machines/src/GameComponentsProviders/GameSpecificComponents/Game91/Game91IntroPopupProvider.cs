/*
 * Builds and drives an intro popup for game 91. The provider creates the view and the controller,
 * and the controller creates a state-machine listener. When the game enters its init state, that
 * listener displays the popup, unless the response is free spins or a bonus or the dont_show_intro
 * setting is true. Closing the popup resumes the listener's state machine, completes a one-shot
 * task that the Idle state waits on, and saves the dont_show checkbox state back to that setting.
 * The view sends every start and close button through the close state before closing, then resets
 * its state machine to default.
 */
using Solrivex.Common.Settings;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using System.Threading.Tasks;
using System;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game91
{
    internal class Game91IntroPopupProvider : BasePopupProvider
    {
        private Game91IntroPopupView _view;
        public Game91IntroPopupView View => _view;

        public Game91IntroPopupProvider(
            ServiceContainer container, IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            string configName = "Game91Settings") : base(container, contentManager, sceneName)
        {
            // The view is built from RootScene and PopupScene, which are read after the base
            // constructor has run, and the controller is then added to Controllers.
            _view = new Game91IntroPopupView(RootScene, PopupScene, container);
            var introPopupController = new Game91IntroPopupController(_view, Container, configName);
            Controllers.Add(introPopupController);
        }
    }

    internal class Game91IntroPopupMachineListener : StateMachineListener
    {
        private readonly Game91IntroPopupController _introPopupController;
        private readonly ISettingsSection _settingsSection;

        public Game91IntroPopupMachineListener(ServiceContainer container,
            Game91IntroPopupController introPopupController,
            string configName) : base(container)
        {
            _settingsSection = container.GetService<ISettingsManager>().GetMainSection(configName);
            _introPopupController = introPopupController;
        }

        /// <summary>
        /// Returns defaultValue when the key is absent; otherwise defers to GetSafe with the same
        /// default.
        /// </summary>
        private T GetSetting<T>(string settingKey, T defaultValue)
        {
            return _settingsSection.KeyExists(settingKey)
                ? _settingsSection.GetSafe(settingKey, defaultValue)
                : defaultValue;
        }

        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The popup opens only on a plain base-game init. A response restored into free spins
            // or a bonus skips it, and so does a stored dont_show_intro of true.
            if (!GetSetting("dont_show_intro", false) && !currentResponse.IsFreeSpins &&
                !currentResponse.IsBonus)
            {
                _introPopupController.ShowPopup(currentResponse, previousResponse);
            }
        }
    }

    internal class Game91IntroPopupController : BaseSlotPopupController<Game91IntroPopupView>,
        IStateMachineListenerController
    {
        private readonly ISettingsSection _settingsSection;
        private readonly CheckBoxNode _dontShow;
        public IStateMachineListener StateMachineListener { get; private set; }

        public Game91IntroPopupController(Game91IntroPopupView popupView, ServiceContainer container,
            string configName) : base(popupView, container, false)
        {
            _settingsSection = container.GetService<ISettingsManager>().GetMainSection(configName);
            // The listener receives the same config name, so it reads the setting that this
            // controller writes in OnPopupClosed.
            StateMachineListener = new Game91IntroPopupMachineListener(container, this, configName);

            // Every close calls Resume on the listener's state machine.
            popupView.Closed += StateMachineListener.StateMachine.Resume;

            _dontShow = View.View.FindById<CheckBoxNode>("dont_show");
            
            // The task completes on the first close only. The handler removes itself before
            // calling SetResult, which throws if called twice on the same source.
            var waitEventTaskSource = new TaskCompletionSource<object>();
            Action action = null;
            action = () =>
            {
                popupView.Closed -= action;
                waitEventTaskSource.SetResult(null);
            };
            popupView.Closed += action;
            
            var service = container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = service.GameStateMachine;
            // Wraps Idle's existing enter action so that it runs only after the task completes,
            // that is, after the popup has been closed once.
            gameStateMachine.Idle.EnterAction = new SequenceAction(new AwaitableAction(waitEventTaskSource.Task),
                gameStateMachine.Idle.EnterAction);


        }

        public void ShowPopup(ISpinResponse current, ISpinResponse previous)
        {
            View.Display();
            // Display runs first, so the view is shown before the open event drives its state
            // machine.
            View.PostEvent(new ParamEvent<string>("open"));
        }

        protected override void OnPopupShowing()
        {
            // The coordinator, navigation stack and tutorial are notified here and released again
            // in OnPopupClosed.
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);

            _tutorialManager.Pause(false);
        }

        protected override void OnPopupClosed()
        {
            // Stores true when any active state of the checkbox has an id containing "_down"; the
            // next init reads this value through GetSetting.
            _settingsSection.Set("dont_show_intro",
                _dontShow.StateMachine.AnyActiveState(st => st.Id.Contains("_down")));
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);

            _tutorialManager.Resume(false);
        }
    }

    internal class Game91IntroPopupView : BaseSlotPopupView<Game91IntroPopupController>
    {
        private Node _view;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        public override string PopupId => SlotPopups.SlotIntro;

        public Game91IntroPopupView(Node parent, Node view, ServiceContainer container) : base(parent, view)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _view = view;
            // FindAllById returns a list, so the close buttons are appended to the start buttons
            // and all of them share one handler.
            var btns = view.FindAllById<AbstractButtonNode>("start_btn");
            btns.AddRange(view.FindAllById<AbstractButtonNode>("close_btn"));
            foreach (var closeBtn in btns)
            {
                closeBtn.Clicked += OnBackToGameClicked;
            }
        }

        private void OnBackToGameClicked()
        {
            const string close = "close";
            // When a close state exists, Close waits until that state's enter action reports Done,
            // so the close state's enter action plays first. Without a close state, the popup
            // closes at once.
            if (_view != null && _view.StateMachine != null && _view.StateMachine.FindStateById(close) is var closeState && closeState != null)
            {
                Action action = null;
                action = () =>
                {
                    // Unsubscribes before closing, so a later run of the close state after another
                    // display does not call Close twice.
                    closeState.EnterAction.Done -= action;
                    this.Close();
                };
                closeState.EnterAction.Done += action;
                _view.StateMachine.SendEvent(new ParamEvent<string>(close));
            }
            else
            {
                this.Close();
            }
        }

        public override void Close()
        {
            base.Close();

            // Sends default after closing, so the next ShowPopup starts from the default state
            // before it receives open.
            _view.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }
}
