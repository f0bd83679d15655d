/*
 * Shows the Game174 jackpot-win popup. The provider builds the view and controller and registers
 * the controller. The controller builds the action that displays the popup for a stop result, and
 * it remembers the prize only when the prize is a jackpot. View events drive the rest: on show,
 * the view switches to the jackpot's state and the sound starts. On close, the running action
 * ends, the view returns to "default", the sound stops, the grand jackpot counter may be reset and
 * the prize is forgotten. BuildOnStopPopupAction must therefore run before the popup shows, or no
 * jackpot state or reset applies.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using Pulse.Events;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Content;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Prizes;
using Actions = Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.JackpotPopup
{
    internal class Game174JackPotPopupProvider : BasePopupProvider, ISelectiveJackPotPopupProvider
    {
        private readonly Game174JackpotWinPopupController _controller;

        /// <summary>
        /// Holds the same value that is handed to the view as incrementDuration, so callers can
        /// read the increment animation length.
        /// </summary>
        public int IncrementAnimationDuration { get; }

        /// <summary>
        /// The view gets the base's root and popup scenes, both durations and the close-button
        /// flag. The controller gets the container plus the background-sound, sound-name and
        /// close-update settings, and is added to Controllers so the base provider manages it.
        /// </summary>
        public Game174JackPotPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager,
                                      string sceneName = "scene.scene",
                                      bool stopBackgroundSound = false,
                                      int textAnimDuration = 0,
                                      int incrementDuration = 0,
                                      string soundName = null,
                                      bool closeWithButton = false,
                                      bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName)
        {
            IncrementAnimationDuration = incrementDuration;
            var view = new Game174JackPotWinPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            _controller = new Game174JackpotWinPopupController(view, Container, stopBackgroundSound, soundName, updateJackpotAtClose);
            Controllers.Add(_controller);
        }

        public Common.Popups.Views.JackPotWinPopupView View { get; }
        public Common.Popups.Controllers.SelectiveJackpotPopupController Controller { get; }

        /// <summary>
        /// Typed access to the controller created in the constructor, through which callers reach
        /// BuildOnStopPopupAction and Close.
        /// </summary>
        public Game174JackpotWinPopupController ControllerPopup => _controller;
    }

    internal class Game174JackpotWinPopupController: Solrivex.Machines.Slots.Common.Popups.Controllers.BaseSlotPopupController<Game174JackPotWinPopupView>
    {
        protected internal string JackPotMarker = "JackPotWin";

        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly string _soundName;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ServiceContainer _container;
        protected readonly Common.SlotSession _slotSession;
        protected Solrivex.Common.Services.IClientProperties _clientProperties;
        protected bool _updateJackpotAtClose;

        /// <summary>
        /// Holds the action returned by the last BuildOnStopPopupAction call. It is ended when a
        /// new action is built and when the popup closes.
        /// </summary>
        protected Actions.AbstractAction _jpAction;

        /// <summary>
        /// Filled with the jackpot map's id; for example, an id of 3 gives the state event
        /// "jackpot3".
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        /// <summary>
        /// Set only by BuildPopupAction: to the prize when it is a jackpot, otherwise to null.
        /// Cleared at the end of every close.
        /// </summary>
        private Game174Prize _savedPrize;

        public Game174JackpotWinPopupController(Game174JackPotWinPopupView view, ServiceContainer container, bool stopBackgroundSound, string soundName, bool updateJackpotAtClose)
            : base(view, container, stopBackgroundSound)
        {
            _container = container;
            _clientProperties = container.GetService<Solrivex.Common.Services.IClientProperties>();
            _slotSession = container.GetService<Common.SlotSession>();
            _soundName = soundName;
            _updateJackpotAtClose = updateJackpotAtClose;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Both handlers read the state machine's current response when the event fires, not
            // when the popup action was built.
            View.Showed += () => OnPopupShowed(_gameStateMachine.CurrentResponse);
            View.Closing += () => OnPopupClosing(_gameStateMachine.CurrentResponse);
        }

        protected virtual void OnPopupShowed(ISpinResponse response)
        {
            // A prize type missing from the jackpot map posts no state event, so the view keeps
            // whatever state it had.
            if (_savedPrize != null && Game174ToolbarPrizeStates.PrizeTypeJackpotMap.TryGetValue(_savedPrize.Type, out var prizeId))
            {
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, prizeId)));
            }
            // A null or empty sound name skips the sound entirely. Otherwise the same named
            // instance is stopped and then played.
            if (!string.IsNullOrEmpty(_soundName))
            {
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);

                sound.Stop("");
                sound.Play("");
            }
        }

        protected virtual void OnPopupClosing(ISpinResponse response)
        {
            // Ends the popup action if it is still running, so closing the popup does not leave it
            // going.
            if (_jpAction != null)
                _jpAction.End();

            // Returns the view to its default state, replacing the jackpot state posted on show.
            View.PostEvent(new ParamEvent<string>("default"));
            if (!string.IsNullOrEmpty(_soundName))
            {
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                sound.Stop("");
            }

            if (_updateJackpotAtClose)
            {
                // The counter service is resolved on each close, and when it is missing the reset
                // is skipped.
                var jackpotService = _container.GetService<GameComponentsProviders.PersonalJackpot.PersonalJackpotCounterProvider>();
                // Only the jp_grand type resets. The counter index is the map id minus one, so an
                // id of 1 resets counter 0.
                if (_savedPrize != null && jackpotService != null && Game174ToolbarPrizeStates.PrizeTypeJackpotMap.TryGetValue(_savedPrize.Type, out var prizeIndex) && ShouldReset(_savedPrize.Type))
                {
                    jackpotService.ResetJackpotValue(prizeIndex - 1);
                }
            }

            // Cleared so that a later show without a new build posts no jackpot state, and a later
            // close resets nothing.
            _savedPrize = null;
        }

        private bool ShouldReset(string jackpotType)
        {
            return jackpotType == "jp_grand";
        }


        /// <summary>
        /// Ends any earlier action before replacing it, so only one popup action is held and
        /// OnPopupClosing ends the current one.
        /// </summary>
        public virtual Actions.AbstractAction BuildOnStopPopupAction(Game174Prize prize, Actions.AbstractAction withAnimation)
        {
            _jpAction?.End();
            _jpAction = null;
            _jpAction = BuildPopupAction(prize, withAnimation);

            return _jpAction;
        }

        public void Close()
        {
            View.Close();
        }

        protected virtual Actions.AbstractAction BuildPopupAction(Game174Prize prize, Actions.AbstractAction withAnimation)
        {
            // A null or non-jackpot prize is not saved, which leads to the empty action at the
            // end.
            _savedPrize = prize?.IsJackpot == true ? prize : null;

            // The old fast-spin logic applies when fast spins are active and this flag is off; the
            // flag defaults to false.
            var isNewFastSpinsActive = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);
            // Under the old fast-spin logic, during auto spins or free spins, the popup is skipped
            // with a zero-length action. Once that branch is ruled out, the second half of the
            // next test always holds, so the popup is built whenever a jackpot prize was saved.
            if (_fastSpinsProvider.IsFastSpinsActive && !isNewFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
            {
                return new Actions.Interval.EmptyIntervalAction(0);
            }
            else if (_savedPrize != null && (!(_fastSpinsProvider.IsFastSpinsActive && !isNewFastSpinsActive) || (!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins)))
            {
                // The LazyAction defers View.Display() until the action runs rather than calling
                // it while building. It is grouped with the amount animation and the caller's
                // animation through ParallelAction.
                var actions = new System.Collections.Generic.List<Actions.AbstractAction> {
                    new ReelEngine.Actions.Infra.LazyAction( () => {
                        return new ReelEngine.Actions.AwaitableAction(View.Display());
                    }),
                };
                var amount = prize.Amount;
                actions.Add(new Actions.ParallelAction(View.GetAnimationAction(amount), withAnimation));
                return new Actions.ParallelAction(actions);
            }
            else
            {
                // When there is no jackpot prize, a zero-length action is returned, so callers
                // always receive an action they can chain.
                return new Actions.Interval.EmptyIntervalAction(0);
            }
        }
    }
}
