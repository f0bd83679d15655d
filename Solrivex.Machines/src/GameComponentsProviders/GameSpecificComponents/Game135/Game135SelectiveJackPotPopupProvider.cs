/*
 * Shows a jackpot popup when a spin response carries a special symbol group whose type matches the
 * jackpot marker. The provider builds the view and controller and registers the controller with
 * its base class. The controller's BuildOnStopPopupAction produces the action that fades the
 * reels, displays the popup and shows the jackpot total, and it stores that action so closing can
 * end it. When the view reports Showed, the controller posts a state event chosen by the group's
 * collect count and restarts the optional sound. When the view reports Closing, it ends the stored
 * action, returns the view to "default", stops the sound and may reset the personal jackpot
 * counter.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using Solrivex.Machines.Slots.Common;

    using Pulse;
    using Pulse.Content;
    using Pulse.Events;
    using Pulse.Actions;
    using Pulse.Scene;

    using ReelEngine.Actions;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameConfig;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    using System.Linq;
    using Common;
    using Common.Popups.Controllers;

    using System;
    using Pulse.Actions.Interval;
    using System.Collections.Generic;
    using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
    using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
    using Solrivex.Common.Services;

    public class Game135SelectiveJackPotPopupProvider : BasePopupProvider
    {
        private readonly Game135SelectiveJackpotPopupController _controller;

        /// <summary>
        /// Builds the view on the base class's root and popup scenes and adds the controller to
        /// Controllers, which is how the base provider reaches it.
        /// </summary>
        public Game135SelectiveJackPotPopupProvider(ServiceContainer container
                                                    , IHierarchicContentManager contentManager
                                                    , string sceneName = "scene.scene"
                                                    , bool stopBackgroundSound = false
                                                    , bool useTextAnimation = false
                                                    , int textAnimDuration = 0
                                                    , int incrementDuration = 0
                                                    , int? winPositionsSymbolId = null
                                                    , string soundName = null
                                                    , bool closeWithButton = false
                                                    , bool updateJackpotAtClose = true)
            : base(container, contentManager, sceneName)
        {
            var view = new Game135SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);
            _controller = new Game135SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
            Controllers.Add(_controller);
        }

        /// <summary>
        /// Gives callers the controller so they can request BuildOnStopPopupAction for a response.
        /// </summary>
        public Game135SelectiveJackpotPopupController GetController()
        {
            return _controller;
        }
    }

    public class Game135SelectiveJackpotPopupController : BaseSlotPopupController<Game135SelectiveJackpotPopupView>
    {
        /// <summary>
        /// Formatted with the group's collect count, so a CollectCount of 3 becomes the state name
        /// "jackpot3".
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        /// <summary>
        /// Compared with SpecialSymbolGroup.Type in every lookup below; it is not readonly, so a
        /// subclass can change which group counts as the jackpot.
        /// </summary>
        protected internal string JackPotMarker = "jackpotWin";

        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IComplexWinLineActionProvider _winLineActionProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        private readonly bool _useTextAnimation;
        private readonly int? _winPositionsSymbolId;
        protected readonly string _soundName;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;

        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ServiceContainer _container;
        protected readonly SlotSession _slotSession;
        protected IClientProperties _clientProperties;
        protected bool _updateJackpotAtClose;

        private SpecialSymbolGroup _savedSpecialSymbolGroup;
        protected AbstractAction _jpAction;

        /// <summary>
        /// The handler delegates are kept in fields so that Dispose can unsubscribe the same
        /// instances it subscribed.
        /// </summary>
        private readonly Action _showedHandler;
        private readonly Action _closingHandler;

        public Game135SelectiveJackpotPopupController(Game135SelectiveJackpotPopupView view
                                                      , ServiceContainer container
                                                      , bool stopBackgroundSound
                                                      , bool useTextAnimation
                                                      , int? winPositionsSymbolId
                                                      , string soundName
                                                      , bool updateJackpotAtClose)
            : base(view, container, stopBackgroundSound)
        {
            _container = container;
            _clientProperties = container.GetService<IClientProperties>();
            _slotSession = container.GetService<SlotSession>();

            _useTextAnimation = useTextAnimation;
            _winPositionsSymbolId = winPositionsSymbolId;
            _soundName = soundName;
            _updateJackpotAtClose = updateJackpotAtClose;

            _config = Container.GetService<IGameConfigProvider>().GameConfig;
            _regularSpinSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            _winLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The lambdas read CurrentResponse when the event fires, not when the controller is
            // constructed.
            _showedHandler = () => OnPopupShowed(_gameStateMachine.CurrentResponse);
            _closingHandler = () => OnPopupClosing(_gameStateMachine.CurrentResponse);
            View.Showed += _showedHandler;
            View.Closing += _closingHandler;
        }

        protected virtual void OnPopupShowed(ISpinResponse response)
        {
            var specialSymbolGroups = response.SpecialSymbolGroups;
            var currentGroup = specialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            // The state event is posted only when a jackpot group exists and has a symbol id; if
            // SpecialSymbolGroups is null, the lookup yields null and nothing is posted.
            if (currentGroup != null && currentGroup.SymbolId != null)
            {
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, currentGroup.CollectCount)));
            }
            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
                // Stopping before playing makes the sound start again from its beginning if it is
                // already playing.
                soundInstance.Stop();
                soundInstance.Play();
            }
        }

        protected virtual void OnPopupClosing(ISpinResponse response)
        {
            // _jpAction is set only by BuildOnStopPopupAction, so it is null if the popup closes
            // before that method has run.
            if (_jpAction != null)
            {
                _jpAction.End();
            }
            // Resets the view from the jackpotN state that was selected on show.
            View.PostEvent(new ParamEvent<string>("default"));
            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
                soundInstance.Stop();
            }

            if (_updateJackpotAtClose)
            {
                var jackpotProvider = _container.GetService<PersonalJackpotCounterProvider>();
                // If the service lookup yields null, the null-conditional call skips the reset.
                jackpotProvider?.ResetJackpotValue(4);
            }
        }

        /// <summary>
        /// Builds and stores the popup action in every case, so Closing can end it, but returns an
        /// empty action when AdditionalData is an InternalCollapsingSpecGroup. For example, a
        /// collapsing response gets EmptyIntervalAction(0) here, while _jpAction still holds the
        /// full sequence.
        /// </summary>
        public virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response)
        {
            var collapseSpec = response.AdditionalData as InternalCollapsingSpecGroup;

            _jpAction = BuildPopupAction(response);

            return collapseSpec != null ? new EmptyIntervalAction(0) : _jpAction;
        }


        /// <summary>
        /// Returns an empty action when there is no jackpot group. It also returns one when all of
        /// the following hold: the session's game id is none of the listed ids, fast spins are
        /// active, the newFastSpinLogic client property is off, and auto spins or free spins are
        /// running.
        /// </summary>
        protected virtual AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var specialSymbolGroups = response.SpecialSymbolGroups;
            var currentGroup = specialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            if (currentGroup == null)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var _newFastSpinLogicFeatureEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled");
                if ((_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88") &&
                    (_fastSpinsProvider.IsFastSpinsActive && !_newFastSpinLogicFeatureEnabled && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)))
                {
                    return new EmptyIntervalAction(0);
                }
                else
                {
                    // BuildPopupActionBase runs first because it reads and removes matching win
                    // positions from the response. After that, every win position left on the
                    // current response is cleared.
                    var popupActionBase = BuildPopupActionBase(response);
                    _gameStateMachine.CurrentResponse.WinPositions?.Clear();

                    // The reels fade in before the popup runs and fade out after it finishes.
                    return new SequenceAction(
                        new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true), true),
                        popupActionBase,
                        new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true)
                    );
                }
            }
        }

        /// <summary>
        /// Checks the jackpot group and the fast-spin skip condition again, so this method returns
        /// an empty action on its own when called directly.
        /// </summary>
        protected virtual AbstractAction BuildPopupActionBase(ISpinResponse response)
        {
            var specialSymbolGroups = response.SpecialSymbolGroups;
            var currentGroup = specialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            var _newFastSpinLogicFeatureEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled");

            if (currentGroup != null && !((_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88") && (_fastSpinsProvider.IsFastSpinsActive && !_newFastSpinLogicFeatureEnabled && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))))
            {
                // LazyAction delays calling View.Display() until the action actually runs, and
                // AwaitableAction waits for the display to finish.
                var popupPresentationActions = new List<AbstractAction>() { new ReelEngine.Actions.Infra.LazyAction(() => new AwaitableAction(View.Display())) };
                // A missing TotalJackPotWin counts as 0.
                var totalJackPotWin = currentGroup.TotalJackPotWin ?? 0;

                // Adds the wins of positions with the configured symbol to the jackpot total and
                // removes those positions from the response. For example, a total of 500 plus two
                // matching positions winning 20 and 30 gives 550. ToList fixes the matches before
                // they are removed from the same collection.
                if (_winPositionsSymbolId.HasValue && response.WinPositions != null && response.WinPositions.Any())
                {
                    var winPosList = response.WinPositions.Where(wp => wp.SymbolId == _winPositionsSymbolId.Value).ToList();
                    totalJackPotWin += winPosList.Select(wp => wp.Win).Sum();
                    winPosList.ForEach(wp => response.WinPositions.Remove(wp));
                }

                // With text animation, the count-up runs in parallel with the display; otherwise
                // the total is set at once.
                if (_useTextAnimation)
                {
                    popupPresentationActions.Add(View.GetAnimationAction(totalJackPotWin));
                }
                else
                {
                    View.SetTotalWin(totalJackPotWin);
                }

                return new ParallelAction(popupPresentationActions);
            }
            else
                return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Detaches the Showed and Closing handlers from the view.
        /// </summary>
        public virtual void Dispose()
        {
            View.Showed -= _showedHandler;
            View.Closing -= _closingHandler;
        }
    }
}
