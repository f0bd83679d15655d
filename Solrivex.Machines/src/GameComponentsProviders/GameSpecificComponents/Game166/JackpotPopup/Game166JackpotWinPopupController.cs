/*
 * Controls the Game166 jackpot popup: BuildOnStopPopupAction builds the action that displays the
 * view and shows the jackpot amount, and records the jackpot symbol group it was given. The view's
 * Showed and Closing events then use that recorded group to pick the jackpot state, play or stop
 * an optional sound, and, if configured, reset a personal jackpot counter. Closing clears the
 * recorded group, so each showing needs a fresh build first. With fast spins on and the new
 * fast-spin logic off, autospins and free spins get an empty action.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using System;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse.Events;
using Solrivex.Common.Services;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.JackpotPopup
{
    public class Game166JackpotWinPopupController : BaseSlotPopupController<Game166JackPotWinPopupView>
    {
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;

        protected ServiceContainer _container;
        protected readonly SlotSession _slotSession;
        protected IClientProperties _clientProperties;
        /// <summary>
        /// When set, closing resets the personal jackpot counter for the shown symbol id.
        /// </summary>
        protected bool _updateJackpotAtClose;
        private readonly IGameConfig _config;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly bool _useTextAnimation;
        private readonly IComplexWinLineActionProvider _winLineActionProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly int? _winPositionsSymbolId;
        private const string SelectJackpotStateFormat = "jackpot{0}";

        /// <summary>
        /// Type value that marks a special symbol group as a jackpot; groups of any other type
        /// produce no popup.
        /// </summary>
        protected internal string JackPotMarker = "JackPotWin";
        protected readonly string _soundName;
        /// <summary>
        /// Current popup action; it is replaced on each build and ended when the popup closes.
        /// </summary>
        protected AbstractAction _jpAction;
        /// <summary>
        /// Jackpot group from the last build, read when the popup shows and cleared on close.
        /// </summary>
        private SpecialSymbolGroup _savedSpecialSymbolGroup;

        public Game166JackpotWinPopupController(Game166JackPotWinPopupView view, ServiceContainer container, 
            bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, 
            bool updateJackpotAtClose) : base(view, container, stopBackgroundSound)
        {
            _container = container;
            _clientProperties = container.GetService<IClientProperties>();
            _slotSession = container.GetService<SlotSession>();

            _useTextAnimation = useTextAnimation;
            _winPositionsSymbolId = winPositionsSymbolId;
            _soundName = soundName;

            _updateJackpotAtClose = updateJackpotAtClose;

            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _reelsSoundModel = container
                .GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Both handlers are given the state machine's current response at event time, but they
            // work only from the saved group.
            View.Showed += () => OnPopupShowed(_gameStateMachine.CurrentResponse);
            View.Closing += () => OnPopupClosing(_gameStateMachine.CurrentResponse);
        }

        protected virtual void OnPopupShowed(ISpinResponse response)
        {
            var specialSymbolGroup = _savedSpecialSymbolGroup;
            // A group with a SymbolId selects jackpot{SymbolId}, so SymbolId 2 posts "jackpot2",
            // matching the view's index-based state names. Without a SymbolId, only a "credit"
            // subtype posts "credit"; otherwise no state is posted.
            if (specialSymbolGroup != null && specialSymbolGroup.SymbolId.HasValue)
            {
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, specialSymbolGroup.SymbolId)));
            }
            else
            {
                if (specialSymbolGroup?.SubType == "credit")
                    View.PostEvent(new ParamEvent<string>("credit"));
            }

            if (!string.IsNullOrEmpty(_soundName))
            {
                // Stopping before playing restarts the sound from the beginning if it is still
                // playing.
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                sound.Stop();
                sound.Play();
            }
        }

        protected virtual void OnPopupClosing(ISpinResponse response)
        {
            // Ends any unfinished popup action before returning the view to "default".
            _jpAction?.End();
            View.PostEvent(new ParamEvent<string>("default"));

            if (!string.IsNullOrEmpty(_soundName))
            {
                var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                sound.Stop();
            }

            if (_updateJackpotAtClose)
            {
                var personalJackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
                // The reset needs both the counter provider and a saved group with a SymbolId.
                if (personalJackpotCounterProvider != null && _savedSpecialSymbolGroup?.SymbolId != null)
                {
                    personalJackpotCounterProvider.ResetJackpotValue(_savedSpecialSymbolGroup.SymbolId.Value);
                }
            }

            // Cleared so that a later show without a new build posts no jackpot state.
            _savedSpecialSymbolGroup = null;
        }

        public virtual AbstractAction BuildOnStopPopupAction(SpecialSymbolGroup specialSymbolGroup)
        {
            // The previous action is ended before it is replaced, so only the newest build is kept
            // in _jpAction.
            _jpAction?.End();
            _jpAction = null;

            _jpAction = BuildPopupAction(specialSymbolGroup);
            return _jpAction;
        }

        public void Close()
        {
            View.Close();
        }

        protected virtual AbstractAction BuildPopupAction(SpecialSymbolGroup specialSymbolGroup)
        {            
            // Groups whose Type is not JackPotMarker are saved as null, so showing afterwards
            // posts no state.
            var jpSpecialSymbol = specialSymbolGroup?.Type == JackPotMarker ? specialSymbolGroup : null;
            _savedSpecialSymbolGroup = jpSpecialSymbol;

            // When this flag is on, fast spins no longer skip the popup.
            var autoMainGameSkip = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);


            if (_fastSpinsProvider.IsFastSpinsActive && !autoMainGameSkip && ( _gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
            {
                return new EmptyIntervalAction();
            }

            // After the skip above, the second part of this condition always holds, so the popup
            // is built whenever a jackpot group was saved.
            if (jpSpecialSymbol != null && (!(_fastSpinsProvider.IsFastSpinsActive && !autoMainGameSkip) || (!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins)))
            {
                // LazyAction delays Display until the action actually runs.
                var actions = new List<AbstractAction>
            {
                new LazyAction(() => new AwaitableAction(View.Display()))
            };

                var totalJackPotWin = jpSpecialSymbol.TotalJackPotWin.GetValueOrDefault();

                // With text animation the view counts up to the amount; otherwise the final amount
                // is written at build time, before the popup is displayed.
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
    }
}
