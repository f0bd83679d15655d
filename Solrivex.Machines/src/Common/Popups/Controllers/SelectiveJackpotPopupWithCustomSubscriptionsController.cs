/*
 * Shows a jackpot win popup at the right point of a spin by appending lazily built actions to
 * three state-machine states. Stop handles ordinary spins. ShortWinLines handles responses that
 * contain one of the configured short-win-line group types. EndCollapseState handles the last
 * collapse of a collapsing spin. Each path ends in BuildPopupAction, which dims the reels,
 * optionally animates the jackpot cells, strips configured win positions, and then displays the
 * view with the total set or animated. The last built action is kept so closing can end it, and
 * the view's Showed and Closing events drive its state, sound and jackpot counter reset.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class SelectiveJackpotPopupWithCustomSubscriptionsController : BaseSlotPopupController<SelectiveJackpotPopupWithCustomSubscriptionsView>
    {
        /// <summary>
        /// Both this and _regularSpinSoundModel come from RegularSpinsSoundModel: this one plays
        /// _soundName, and the other is handed to the win-line provider.
        /// </summary>
        protected readonly IReelSoundModel _reelsSoundModel;

        protected readonly bool _useTextAnimation;
        /// <summary>
        /// When set, every win position with this symbol id is folded into the jackpot total and
        /// removed from the response's win positions.
        /// </summary>
        protected readonly int? _winPositionsSymbolId;
        protected readonly int? _countOfFlashCashToTrigger;
        protected readonly string _soundName;

        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ServiceContainer _container;
        protected readonly SlotSession _slotSession;
        protected IClientProperties _clientProperties;

        protected bool _updateJackpotAtClose;
        /// <summary>
        /// Last popup action built by any of the three state hooks; ended when the view starts
        /// closing, and null until a popup has been built.
        /// </summary>
        protected AbstractAction _jpAction;

        /// <summary>
        /// Type value that identifies the jackpot group among the response's special symbol groups.
        /// </summary>
        protected internal string JackPotMarker = "JackPotWin";

        /// <summary>
        /// Formatted with the jackpot group's SymbolId; for example, SymbolId 3 gives the view
        /// event "jackpot3".
        /// </summary>
        protected const string SelectJackpotStateFormat = "jackpot{0}";

        protected readonly IGameConfig _config;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IComplexWinLineActionProvider _winLineActionProvider;
        protected readonly IFadeReelsProvider _fadeReelsProvider;

        /// <summary>
        /// Win position types removed from the current response while the popup sequence runs.
        /// </summary>
        protected List<string> _winPositionsToRemove;
        protected readonly bool _animateWinLines;

        /// <summary>
        /// Special symbol group types that move the popup from the Stop state to the ShortWinLines
        /// state; null keeps it on Stop.
        /// </summary>
        protected List<string> _shortWinLineGroups = null;

        public SelectiveJackpotPopupWithCustomSubscriptionsController(SelectiveJackpotPopupWithCustomSubscriptionsView view, ServiceContainer container, bool stopBackgroundSound,
            bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose, List<string> winPositionsToRemove = null,
            List<string> shortWinLineGroups = null, bool animateWinLines = true)
            : base(view, container, stopBackgroundSound)
        {
            _container = container;

            _clientProperties = container.GetService<IClientProperties>();
            _slotSession = container.GetService<SlotSession>();

            _config = Container.GetService<IGameConfigProvider>().GameConfig;
            _regularSpinSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _winLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _winPositionsToRemove = winPositionsToRemove;
            _animateWinLines = animateWinLines;

            _useTextAnimation = useTextAnimation;
            _winPositionsSymbolId = winPositionsSymbolId;

            _soundName = soundName;
            _updateJackpotAtClose = updateJackpotAtClose;

            _shortWinLineGroups = shortWinLineGroups;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Needs _gameStateMachine assigned above, because InitSubscriptions reads and replaces
            // its states' enter actions right away.
            InitSubscriptions();

            // Both handlers read CurrentResponse when the event fires, not a response captured at
            // construction.
            View.Showed += () => OnPopupShowed(_gameStateMachine.CurrentResponse);
            View.Closing += () => OnPopupClosing(_gameStateMachine.CurrentResponse);
        }

        /// <summary>
        /// Chains onto each state's existing enter action, so that action still runs first and the
        /// popup action follows. A null existing action is replaced by a zero-length empty action
        /// so the sequence always has two parts. The lambdas read CurrentResponse when LazyAction
        /// calls them, not at subscription time.
        /// </summary>
        protected virtual void InitSubscriptions()
        {
            var oldAction = _gameStateMachine.Stop.EnterAction;
            var oldShortWinAction = _gameStateMachine.ShortWinLines.EnterAction;

            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                oldAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => BuildOnStopPopupAction(_gameStateMachine.CurrentResponse))
                );

            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                oldShortWinAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => BuildOnShortWinLinesPopupAction(_gameStateMachine.CurrentResponse))
            );

            var oldEndCollapseAction = _gameStateMachine.EndCollapseState.EnterAction;
            _gameStateMachine.EndCollapseState.EnterAction = new SequenceAction(
                oldEndCollapseAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => BuildOnEndCollapsePopupAction(_gameStateMachine.CurrentResponse))
            );
        }

        protected virtual void OnPopupShowed(ISpinResponse response)
        {
            var jackpotGroup = GetJackpotGroup(response);
            if (jackpotGroup != null && jackpotGroup.SymbolId != null)
            {
                // Switches the view's state machine to the symbol-specific jackpot state; nothing
                // is sent when the group or its SymbolId is missing.
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, jackpotGroup.SymbolId)));
            }

            if (!string.IsNullOrEmpty(_soundName))
            {
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);

                // Stopping before playing means an instance still sounding from an earlier popup
                // is stopped before it is played again.
                sound.Stop();
                sound.Play();
            }
        }

        protected virtual void OnPopupClosing(ISpinResponse response)
        {
            // Ends the last built popup action if there is one, then returns the view's state
            // machine to its "default" state.
            _jpAction?.End();
            View.PostEvent(new ParamEvent<string>("default"));

            if (!string.IsNullOrEmpty(_soundName))
            {
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                sound.Stop();
            }

            if (_updateJackpotAtClose)
            {
                // Runs only when configured; if the container returns null for the provider, no
                // values are reset.
                var provider = _container.GetService<PersonalJackpotCounterProvider>();
                provider?.ResetJackpotValues();
            }
        }

        protected virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response)
        {
            // Skips here when any configured short-win-line type appears in SpecialSymbolGroups,
            // because BuildOnShortWinLinesPopupAction builds in that case; the two conditions are
            // exact opposites, so only one hook builds for a given response.
            if (_shortWinLineGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _shortWinLineGroups.Any(g => _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(gr => gr.Type == g)))
            {
                return new EmptyIntervalAction(0);
            }

            var internalGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            // For collapsing spins the popup is deferred to EndCollapse, which builds it there.
            if (internalGroup != null)
            {
                return new EmptyIntervalAction(0);
            }

            _jpAction = BuildPopupAction(response);
            return _jpAction;
        }

        protected virtual AbstractAction BuildOnShortWinLinesPopupAction(ISpinResponse response)
        {
            // Builds only when a configured short-win-line group type is present; otherwise the
            // Stop hook owns the popup.
            if (_shortWinLineGroups == null || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_shortWinLineGroups.Any(g => _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(gr => gr.Type == g)))
            {
                return new EmptyIntervalAction(0);
            }

            var internalGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            if (internalGroup != null)
            {
                return new EmptyIntervalAction(0);
            }

            _jpAction = BuildPopupAction(response);
            return _jpAction;
        }

        protected virtual AbstractAction BuildOnEndCollapsePopupAction(ISpinResponse response)
        {
            // Example: with three collapse groups, counter values 1 and 2 return the empty action
            // and value 3 builds the popup.
            var internalGroup = response.AdditionalData as InternalCollapsingSpecGroup;

            // Shows only after the last collapse, when CollapsingCounter equals the group count;
            // it is built only then.
            if (internalGroup == null || internalGroup.CollapsingCounter != internalGroup.Groups.Count)
            {
                return new EmptyIntervalAction(0);
            }

            _jpAction = BuildPopupAction(response);
            return _jpAction;
        }

        public virtual SpecialSymbolGroup GetJackpotGroup(ISpinResponse response)
        {
            var specialSymbolGroups = response.SpecialSymbolGroups;
            // Returns the first group whose Type equals JackPotMarker, or null when the response
            // has no groups or none match.
            return specialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
        }

        public virtual AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var jackpotGroup = GetJackpotGroup(response);

            // A jackpot group without positions produces no popup, fade or win-line animation.
            if (jackpotGroup == null || jackpotGroup.Positions == null || jackpotGroup.Positions.Count == 0 )
                return new EmptyIntervalAction(0);

            bool fastSpinSettings = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);

            // For a GameId outside the listed values, the popup is skipped entirely when fast
            // spins are active, the newFastSpinLogic flag is off, and the spin is an autospin or a
            // free spin; the listed ids bypass this check.
            if (_slotSession.GameId != "48" && _slotSession.GameId != "53"
                                            && _slotSession.GameId != "58" && _slotSession.GameId != "61" &&
                _slotSession.GameId != "88")
                if (_fastSpinsProvider.IsFastSpinsActive && !fastSpinSettings &&
                    (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
                    return new EmptyIntervalAction(0);

            if (_animateWinLines)
            {
                // Loads the provider with one jackpot win position and no lines, so its
                // SpecialLineAction animates only the jackpot cells. Null positions become 0, and
                // PreviousSymbolId must have a value or .Value throws.
                _winLineActionProvider.Update(_regularSpinSoundModel, new List<Line>(),
                    response.ViewReels,
                    new List<ReelWinPostion>()
                    {
                        new ReelWinPostion()
                        {
                            Positions = jackpotGroup.Positions.Select(p=>p.GetValueOrDefault()).ToList(),
                            SymbolId = jackpotGroup.PreviousSymbolId.Value,
                            Type = jackpotGroup.Type,
                        }
                    },
                    null,
                                    _config.RegularSpinConfig);
            }

            // The fade is turned on first and off last so the reels stay dimmed across the
            // win-line animation and the popup itself.
            var popupAction = new SequenceAction(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true)),
                _animateWinLines && _winLineActionProvider.SpecialLineAction != null
                    ? _winLineActionProvider.SpecialLineAction
                    : new EmptyIntervalAction(0),
                new FuncIntervalAction(() =>
                {
                    // BuildBasePopupAction is called while this sequence is built, so its total
                    // and its own win-position removal happen before this step runs.
                    if ((_winPositionsToRemove != null) && (_winPositionsToRemove.Any()))
                    {
                        foreach (var type in _winPositionsToRemove)
                        {
                            // ToList copies the matches first, so removing from WinPositions does
                            // not change the collection being enumerated.
                            var positions = _gameStateMachine.CurrentResponse.WinPositions.Where(p => p.Type == type).ToList();
                            foreach (var position in positions)
                                _gameStateMachine.CurrentResponse.WinPositions.Remove(position);
                        }

                    }
                }),
                BuildBasePopupAction(response), 
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)));

            return popupAction;
        }

        protected virtual AbstractAction BuildBasePopupAction(ISpinResponse response)
        {
            var jackpotGroup = GetJackpotGroup(response);

            bool fastSpinSettings = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);

            // Mirrors the skip rule in BuildPopupAction. The popup is shown when a jackpot group
            // exists and any one of these holds: the game id is listed, fast spins are off, the
            // newFastSpinLogic flag is on, or the spin is neither an autospin nor a free spin.
            if (jackpotGroup!=null && (!(_slotSession.GameId != "48" && _slotSession.GameId != "53"
                                     && _slotSession.GameId != "58" && _slotSession.GameId != "61" &&
                _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !fastSpinSettings) ||
                (!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins)))
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                // Display is called inside the lambda, so it runs when LazyAction invokes it
                // rather than here at build time.
                actions.Add(new LazyAction(() => new ReelEngine.Actions.AwaitableAction(View.Display())));

                // Getting jackpot value
                var jackpotWin = jackpotGroup.TotalJackPotWin.GetValueOrDefault();

                // Calculate additional jackpot win for bonus games
                // Every winning position with symbol id like for jackpot bonus will be added to jackpot value.
                // All related winning positions will be removed to not calvulate them in winning additionally

                if (_winPositionsSymbolId != null && response.WinPositions != null && response.WinPositions.Any())
                {
                    // Example: a jackpot of 1000 plus two matching win positions worth 50 and 25
                    // gives 1075. Both positions then leave response.WinPositions so they are not
                    // counted again.
                    var selectedWinPositions = response.WinPositions.Where(wp => wp.SymbolId == _winPositionsSymbolId).ToList();

                    jackpotWin += selectedWinPositions.Sum(wp => wp.Win);

                    selectedWinPositions.ForEach(wp => response.WinPositions.Remove(wp));
                }

                if (_useTextAnimation)
                {
                    actions.Add(View.GetAnimationAction(jackpotWin));
                }
                else
                { 
                    // Without text animation the total is written immediately while the action is
                    // being built, before the popup appears.
                    View.SetTotalWin(jackpotWin);
                }

                // Display and the text animation run side by side, so the counter animates while
                // the view opens.
                return new ParallelAction(actions);
            }

            return new EmptyIntervalAction(0);
        }

    }
}
