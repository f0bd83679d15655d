/*
 * Drives the Game120 jackpot popup from the current spin response: a special symbol group of the
 * jackpot marker type supplies the positions, symbol id and total win. BuildOnStopPopupAction
 * builds the popup sequence, which hands the jackpot positions to the win line provider, fades the
 * reels, shows the popup with the total, and fades back; it also stores that action so closing can
 * end it. When the view is shown, its state is set from the jackpot symbol id and an optional
 * sound plays. On closing, the view goes back to default, the sound stops and, if configured,
 * personal jackpot values are reset.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    public class Game120SelectiveJackpotPopupController : BaseSlotPopupController<Game120SelectiveJackpotPopupView>
    {
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Type value that marks the jackpot group among the response's special symbol groups; it
        /// is not readonly, so it can be set from outside.
        /// </summary>
        protected internal string JackPotMarker = "JackPotWin";
        private readonly bool _useTextAnimation;
        private readonly int? _winPositionsSymbolId;
        protected readonly string _soundName;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ServiceContainer _container;
        protected readonly SlotSession _slotSession;
        protected IClientProperties _clientProperties;
        protected bool _updateJackpotAtClose;
        protected AbstractAction _jpAction;
        /// <summary>
        /// Format for the view state name; symbol id 5 gives jackpot5.
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        private readonly IGameConfig _config;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IComplexWinLineActionProvider _winLineActionProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private SpecialSymbolGroup _savedSpecialSymbolGroup;
        private readonly Action _showedHandler;
        private readonly Action _closingHandler;

        public Game120SelectiveJackpotPopupController(Game120SelectiveJackpotPopupView view, ServiceContainer container, bool stopBackgroundSound,
            bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose)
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
            // Handlers are kept in fields so Dispose can remove the same delegate instances; each
            // reads the state machine's current response when the event fires, not at
            // construction.
            _showedHandler = () => OnPopupShowed(_gameStateMachine.CurrentResponse);
            _closingHandler = () => OnPopupClosing(_gameStateMachine.CurrentResponse);
            View.Showed += _showedHandler;
            View.Closing += _closingHandler;
        }

        protected virtual void OnPopupShowed(ISpinResponse response)
        {
            // Only the first group of the marker type counts; a missing group or a null symbol id
            // leaves the view state unchanged, while the sound below still plays.
            var jpg = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            if (jpg != null && jpg.SymbolId != null)
            {
                // During the free spins group named Free2 the state name gets a green_ prefix,
                // e.g. green_jackpot5.
                if (response.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free2")
                    View.PostEvent(new ParamEvent<string>("green_" + string.Format(SelectJackpotStateFormat, jpg.SymbolId)));
                else
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, jpg.SymbolId)));
            }

            if (!string.IsNullOrEmpty(_soundName))
            {
                // The instance is stopped before Play, so a repeated show starts it again from a
                // stopped state.
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                sound.Stop();
                sound.Play();
            }
        }

        protected virtual void OnPopupClosing(ISpinResponse response)
        {
            // Ends the action last stored by BuildOnStopPopupAction; it is null until that method
            // has run.
            if (_jpAction != null)
            {
                _jpAction.End();
            }

            View.PostEvent(new ParamEvent<string>("default"));

            if (!string.IsNullOrEmpty(_soundName))
            {
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                sound.Stop();
            }
            if (_updateJackpotAtClose)
            {
                // A null provider skips the reset.
                var jpProvider = _container.GetService<PersonalJackpotCounterProvider>();
                if (jpProvider != null)
                {
                    jpProvider.ResetJackpotValues();
                }
            }
        }

        /// <summary>
        /// The popup action is always built and stored, so its side effects on win lines and win
        /// positions happen in every case. It is returned only when AdditionalData is not an
        /// InternalCollapsingSpecGroup; otherwise an empty zero-length action is returned.
        /// </summary>
        public virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response)
        {
            var collapsingSpecGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            _jpAction = BuildPopupAction(response);            
            return collapsingSpecGroup == null ? _jpAction : new EmptyIntervalAction(0);
        }

        protected virtual AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var jpg = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);

            // No jackpot group, or no positions, means nothing to show.
            if (jpg == null || jpg.Positions == null || jpg.Positions.Count == 0)
                return new EmptyIntervalAction(0);

            // Feature flag from client properties, false when unset.
            var newFastSpinLogic = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);

            // The popup is skipped when fast spins are active, the new fast spin logic is off and
            // auto spins or free spins are running; game ids 48, 53, 58, 61 and 88 never take this
            // skip.
            if (_slotSession.GameId != "48" &&
                _slotSession.GameId != "53" &&
                _slotSession.GameId != "58" &&
                _slotSession.GameId != "61" &&
                _slotSession.GameId != "88" &&
            _fastSpinsProvider.IsFastSpinsActive &&
            !newFastSpinLogic &&
            (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
                return new EmptyIntervalAction(0);

            // Feeds the jackpot positions to the win line action provider as a single win position
            // with an empty line list. Null position entries become 0, and the symbol id is the
            // group's previous symbol id, or 0 when that is null.
            _winLineActionProvider.Update(
                _regularSpinSoundModel,
                new List<Line>(),
                response.ViewReels,
                new List<ReelWinPostion>() {
                    new ReelWinPostion() {
                        Positions = jpg.Positions.Select(p => p.GetValueOrDefault()).ToList(),
                        SymbolId = jpg.PreviousSymbolId != null ? jpg.PreviousSymbolId.Value : 0
                    }
                },
                null,
                _config.RegularSpinConfig);

            // Built before the current response's WinPositions are cleared; BuildPopupActionBase
            // reads and removes entries of response.WinPositions.
            var popupActionBase = BuildPopupActionBase(response);

            _gameStateMachine.CurrentResponse.WinPositions?.Clear();

            // The fade is switched on before the popup runs and off after it ends.
            return new SequenceAction(
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true), true),
                popupActionBase,
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true));
        }

        protected virtual AbstractAction BuildPopupActionBase(ISpinResponse response)
        {
            var jpg = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            var newFastSpinLogic = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);

            // The second part is the negation of BuildPopupAction's skip test, so together with a
            // non-null group the popup is built exactly when that method did not skip.
            if (jpg != null &&
              (!(_slotSession.GameId != "48" &&
              _slotSession.GameId != "53" &&
              _slotSession.GameId != "58" &&
              _slotSession.GameId != "61" &&
              _slotSession.GameId != "88" &&
            _fastSpinsProvider.IsFastSpinsActive && !newFastSpinLogic) ||
            (!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins)
            ))
            {
                // The lambda defers View.Display() until the action runs instead of calling it
                // while the sequence is being built.
                var actions = new List<AbstractAction>() { 
                    new LazyAction(() => new AwaitableAction(View.Display())),
                };

                // Starts from the group's total jackpot win, 0 when null.
                var winning = jpg.TotalJackPotWin.GetValueOrDefault();

                // Wins on the configured symbol are moved from the response into the popup total:
                // a jackpot of 500 plus two such wins of 20 and 30 shows 580, and both entries are
                // removed from response.WinPositions.
                if (_winPositionsSymbolId != null
                    && response.WinPositions != null && response.WinPositions.Any())
                {
                    var winPositionToRemove = response.WinPositions.Where(wp => wp.SymbolId == _winPositionsSymbolId.GetValueOrDefault() && _winPositionsSymbolId != null).ToList();
                    winning += winPositionToRemove.Select(wp => wp.Win).Sum();
                    winPositionToRemove.ForEach(wp => response.WinPositions.Remove(wp));
                }

                // Either animates the amount on the view or sets it at once.
                if (_useTextAnimation)
                {
                    actions.Add(View.GetAnimationAction(winning));
                }
                else
                {
                    View.SetTotalWin(winning);
                }

                // Display and the optional text animation run side by side.
                return new ParallelAction(actions);
            }
            else
                return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Removes the handlers added in the constructor.
        /// </summary>
        public virtual void Dispose()
        {
            View.Showed -= _showedHandler;
            View.Closing -= _closingHandler;
        }
    }
}
