/*
 * Decides whether a spin shows the jackpot popup and builds the action that shows it.
 * BuildOnStopPopupAction ends any earlier action and calls BuildPopupAction. That method stores
 * the group only when its Type equals JackPotMarker, then returns the display action plus either
 * the counting animation or a directly set total. The stored group is shared with the view events:
 * on Showed it selects the matching jackpot state and starts the sound. On Closing it stops both,
 * may reset the personal jackpot counter for that symbol, and clears the group. The popup must
 * therefore be built before it is shown for the state and the reset to apply.
 */
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using LazyAction = ReelEngine.Actions.Infra.LazyAction;
using ParamEvent = Pulse.Events.ParamEvent<string>;
using AwaitableAction = ReelEngine.Actions.AwaitableAction;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    internal class Game140JackpotWinPopupController : BaseSlotPopupController<Game140JackPotWinPopupView>, IGame140JackpotInterface
    {
        /// <summary>
        /// Type value a SpecialSymbolGroup must carry to count as a jackpot.
        /// </summary>
        protected internal string JackPotMarker = "JackPotWin";

        protected readonly IReelSoundModel _reelsSoundModel;
        private readonly bool _useTextAnimation;
        private readonly int? _winPositionsSymbolId;
        protected readonly string _soundName;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        protected ServiceContainer _container;
        protected readonly SlotSession _slotSession;
        protected IClientProperties _clientProperties;

        protected bool _updateJackpotAtClose;
        protected AbstractAction _jpAction = null;
        /// <summary>
        /// Builds the view event for the won jackpot; for example, SymbolId 3 gives "jackpot3".
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        private readonly IGameConfig _config;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IComplexWinLineActionProvider _winLineActionProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        /// <summary>
        /// Jackpot group from the last BuildPopupAction; null when that group was not a jackpot,
        /// and cleared on close.
        /// </summary>
        private SpecialSymbolGroup _savedSpecialSymbolGroup;

        public Game140JackpotWinPopupController(Game140JackPotWinPopupView view, ServiceContainer container, bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose)
            : base(view, container, stopBackgroundSound)
        {
            _container = container;
            _clientProperties = container.GetService<IClientProperties>();
            _slotSession = container.GetService<SlotSession>();
            _useTextAnimation = useTextAnimation;
            _winPositionsSymbolId = winPositionsSymbolId;
            _soundName = soundName;
            _updateJackpotAtClose = updateJackpotAtClose;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The handlers read CurrentResponse when the event fires, not when the controller is
            // built.
            View.Showed += () => OnPopupShowed(_gameStateMachine.CurrentResponse);
            View.Closing += () => OnPopupClosing(_gameStateMachine.CurrentResponse);
        }

        protected virtual void OnPopupShowed(ISpinResponse response)
        {
            var jackpotGroup = _savedSpecialSymbolGroup;
            
            // Without a stored jackpot group no jackpot state is selected, though the sound still
            // plays.
            if (jackpotGroup != null
                && jackpotGroup.SymbolId != null)
            {
                View.PostEvent(new ParamEvent(string.Format(SelectJackpotStateFormat, jackpotGroup.SymbolId)));
            }

            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);

                // Stopping first restarts the sound from the beginning if it is still playing.
                soundInstance.Stop();
                soundInstance.Play();
            }
        }

        protected virtual void OnPopupClosing(ISpinResponse response)
        {
            // Ends the jackpot action if it is still running, so it does not outlast the popup.
            _jpAction?.End();
            View.PostEvent(new ParamEvent("default"));

            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);

                soundInstance.Stop();
            }

            if (_updateJackpotAtClose)
            {
                var counterProvider = _container.GetService<PersonalJackpotCounterProvider>();

                // The counter is reset only if the provider is registered and the stored group has
                // a SymbolId, which is cast to int for the call.
                if (counterProvider != null 
                    &&  _savedSpecialSymbolGroup?.SymbolId != null)
                {
                    counterProvider.ResetJackpotValue((int)_savedSpecialSymbolGroup.SymbolId);
                }
            }

            // Cleared so a later popup does not reuse this jackpot.
            _savedSpecialSymbolGroup = null;
        }

        public virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response, SpecialSymbolGroup specialSymbolGroup)
        {
            _jpAction?.End();
            _jpAction = null;
            // With collapsing data the popup action is still built. The group is stored and a
            // plain total may be set, but an empty action is returned instead, and the built one
            // is kept only in _jpAction.
            var internalCollapsingSpecGroup = response.AdditionalData as InternalCollapsingSpecGroup;
            _jpAction = BuildPopupAction(response, specialSymbolGroup);

            return internalCollapsingSpecGroup != null ?
                new EmptyIntervalAction(0) : _jpAction;
        }

        public void Close()
        {
            View.Close();
        }

        protected virtual AbstractAction BuildPopupAction(ISpinResponse response, SpecialSymbolGroup specialSymbolGroup)
        {
            var savedSpecialSymbolGroup = specialSymbolGroup.Type == JackPotMarker ? specialSymbolGroup : null;
            _savedSpecialSymbolGroup = savedSpecialSymbolGroup;

            // Feature flag read from client properties; it is false when absent.
            var useFastSpinState = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

            // With fast spins on under the old logic, autospins and free spins skip the popup,
            // though the group has already been stored above.
            if (_fastSpinsProvider.IsFastSpinsActive && !useFastSpinState && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
            {
                return new EmptyIntervalAction(0);
            }

            if (savedSpecialSymbolGroup != null
                && !((((_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88") && _fastSpinsProvider.IsFastSpinsActive && !useFastSpinState) && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))))
            {
                // The lambda keeps View.Display() from being called while the action is being
                // built.
                var actions = new List<AbstractAction>
                {
                    new LazyAction(() => new AwaitableAction(View.Display()))
                };

                // A missing TotalJackPotWin is shown as 0.
                var data = savedSpecialSymbolGroup.TotalJackPotWin ?? 0;

                if (_useTextAnimation)
                {
                    // With text animation the total counts up alongside the display; otherwise the
                    // final total is set now, before the popup appears.
                    actions.Add(View.GetAnimationAction(data));
                }
                else
                {
                    View.SetTotalWin(data);
                }

                // Display and animation run in parallel, so the count starts as the popup opens.
                return new ParallelAction(actions);
            }

            return new EmptyIntervalAction(0);
        }
    }
}
