/*
 * Drives a jackpot popup view from the current spin response by building the action that shows the
 * popup when the reels stop and by reacting to the view's Showed and Closing events.
 * BuildOnStopPopupAction stores the result of BuildPopupAction in _jpAction so that OnPopupClosing
 * can end it early. BuildPopupAction highlights the jackpot positions through the win-line
 * provider, clears the response's win positions, and wraps BuildPopupActionBase between turning
 * reel fading on and off. BuildPopupActionBase displays the view and either sets or counts up the
 * total, folding in wins from positions of _winPositionsSymbolId. Each of these steps looks up the
 * special symbol group whose Type equals JackPotMarker again, and Dispose detaches the two
 * handlers set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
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
using ReelEngine.NetAPI;
using Line = ReelEngine.NetAPI.Line;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123
{
    public class Game123SelectiveJackpotPopupController : BaseSlotPopupController<Game123SelectiveJackpotPopupView>
    {
        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly bool _useTextAnimation;
        private readonly int? _winPositionsSymbolId;
        protected readonly string _soundName;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;

        protected ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected ServiceContainer _container;
        protected readonly SlotSession _slotSession;

        protected IClientProperties _clientProperties;

        /// <summary>
        /// Type value that marks the jackpot special symbol group in a response; every lookup in
        /// this class matches on it exactly.
        /// </summary>
        protected internal string JackPotMarker = "jackpotWin";
        protected bool _updateJackpotAtClose;
        /// <summary>
        /// Holds the action returned by the last BuildPopupAction call, so OnPopupClosing can end a
        /// display or count-up that is still running.
        /// </summary>
        protected AbstractAction _jpAction;

        /// <summary>
        /// Builds a view state event name from a group's CollectCount, e.g. a CollectCount of 2
        /// gives "jackpot2".
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly IGameConfig _config;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IComplexWinLineActionProvider _winLineActionProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        private SpecialSymbolGroup _savedSpecialSymbolGroup;

        /// <summary>
        /// The handlers are kept in fields so Dispose can unsubscribe the same delegate instances;
        /// a new lambda there would not match them.
        /// </summary>
        private readonly Action _showedHandler;
        private readonly Action _closingHandler;

        public Game123SelectiveJackpotPopupController(Game123SelectiveJackpotPopupView view, ServiceContainer container,
            bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose) : base(view, container, stopBackgroundSound)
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

            // Each handler reads CurrentResponse when the event fires instead of capturing a
            // response now.
            _showedHandler = () => OnPopupShowed(_gameStateMachine.CurrentResponse);
            _closingHandler = () => OnPopupClosing(_gameStateMachine.CurrentResponse);
            View.Showed += _showedHandler;
            View.Closing += _closingHandler;
        }

        protected virtual void OnPopupShowed(ISpinResponse response)
        {
            // If SpecialSymbolGroups is null or has no jackpot group, no state event is posted,
            // but the sound below still plays.
            var specGroup = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            if (specGroup != null && specGroup.SymbolId != null)
            {
                // Moves the view to the state named after CollectCount, e.g. a CollectCount of 3
                // posts "jackpot3".
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, specGroup.CollectCount)));
            }
            
            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
                // Stopping the instance before Play restarts the sound from the beginning when an
                // earlier play has not finished.
                soundInstance.Stop();
                soundInstance.Play();
            }
        }

        protected virtual void OnPopupClosing(ISpinResponse response)
        {
            // _jpAction is null if the popup closes before BuildOnStopPopupAction has run.
            if(_jpAction != null)
            {
                _jpAction.End();     
            }
            // Returns the view's state machine to "default", so the next showing starts from
            // there.
            View.PostEvent<string>(new ParamEvent<string>("default"));
            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
                soundInstance.Stop();
            }
        }

        public virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response)
        {
            // BuildPopupAction runs even when AdditionalData is an InternalCollapsingSpecGroup, so
            // _jpAction and the win-line side effects are still set up; in that case only the
            // returned action is replaced by an empty one.
            var additionalData = (response.AdditionalData as InternalCollapsingSpecGroup);
            _jpAction = BuildPopupAction(response);
            return additionalData != null? new EmptyIntervalAction() : _jpAction;
        }

        protected virtual AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var specGroup = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            // A group with null or empty Positions yields an empty action and leaves the win
            // positions untouched.
            if (specGroup != null && specGroup.Positions != null && specGroup.Positions.Count != 0)
            {
                var newFLE = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);
                // When the session's game id is not one of the listed ids, fast spins are active,
                // the newFastSpinLogic client property is off, and the spin is auto or free, the
                // popup is skipped by returning an empty action.
                if (_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !newFLE && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
                {
                    return new EmptyIntervalAction();
                }
                var viewReels = response.ViewReels;
                // Passes the jackpot positions to the win-line provider as a single ReelWinPostion
                // with no lines; GetValueOrDefault turns null positions and a null
                // PreviousSymbolId into 0.
                _winLineActionProvider.Update(_regularSpinSoundModel, new List<Line>(), viewReels, new List<ReelWinPostion>{new ReelWinPostion { Positions = specGroup.Positions.Select(p => p.GetValueOrDefault()).ToList(), SymbolId = specGroup.PreviousSymbolId.GetValueOrDefault() }} , null, _config.RegularSpinConfig);
                // Called before the clear below, because BuildPopupActionBase reads and trims
                // response.WinPositions while it computes the total.
                var popupActionBase = BuildPopupActionBase(response);
                // Empties the current response's win positions after the total has been taken from
                // them; the ?. skips this when the list is null.
                _gameStateMachine.CurrentResponse.WinPositions?.Clear();
                
                // The reels stay faded for the whole popup: fade on, then the display sequence,
                // then fade off.
                return new SequenceAction(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true)), popupActionBase, new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)));
                
            }
            return new EmptyIntervalAction();
        }

        protected virtual AbstractAction BuildPopupActionBase(ISpinResponse response)
        {
            var specGroup = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            var newFLE = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);
            // The second operand is the De Morgan negation of BuildPopupAction's skip test. The
            // popup is built unless all of these hold: the game id is not in the listed set, fast
            // spins are on, the property is off, and the spin is auto or free.
            if (specGroup != null && (!(_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !newFLE) || !_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins))
            {
                // LazyAction delays the call to View.Display() until the action starts, rather
                // than making it while the action is being built.
                var actions = new List<AbstractAction> {
                    new LazyAction(() => new AwaitableAction(View.Display())),
                };

                // Starts from the group's TotalJackPotWin, which is 0 when null.
                var totalJackPotWin = specGroup.TotalJackPotWin.GetValueOrDefault();
                if(_winPositionsSymbolId != null && response.WinPositions != null && response.WinPositions.Any())
                {
                    // ToList copies the matches first, so removing them from response.WinPositions
                    // does not change the sequence being iterated. Example: a TotalJackPotWin of
                    // 500 plus two matching positions winning 20 and 30 gives 550, and both
                    // positions leave the response's list.
                    var winJpSymbolPositions = response.WinPositions.Where(wp => wp.SymbolId == _winPositionsSymbolId).ToList();
                    totalJackPotWin += winJpSymbolPositions.Select(wp => wp.Win).Sum();
                    winJpSymbolPositions.ForEach(wp => response.WinPositions.Remove(wp));
                }

                // With text animation, the count-up runs in parallel with the display; otherwise
                // the final total is written at once, before the display starts.
                if (_useTextAnimation)
                {
                    actions.Add(View.GetAnimationAction(totalJackPotWin));
                }
                else
                {
                    View.SetTotalWin(totalJackPotWin);
                }
                return new ParallelAction(actions);
            }
            return new EmptyIntervalAction();

        }

        /// <summary>
        /// Detaches the Showed and Closing handlers from the view; _jpAction is left as it is.
        /// </summary>
        public virtual void Dispose()
        {
            View.Showed -= _showedHandler;
            View.Closing -= _closingHandler;
        }
    }
}
