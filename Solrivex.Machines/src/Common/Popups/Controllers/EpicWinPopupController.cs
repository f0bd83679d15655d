/*
 * Shows the big-win popup for a spin by hooking it into the slot game state machine. On the first
 * Init entry it wraps the EnterAction of ShortWinLines or Animation, so that a popup sequence for
 * the current response runs after the existing action. Each Stopping entry decides whether that
 * sequence does anything. The sequence displays the view, plays any turbo-win animation, may show
 * the turbo-win prepurchase popup and then fires a big-win trigger. Closing the view can share the
 * win before EpicWinClosed is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.BuzzerBooster;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Features.TurboWins;
using Solrivex.Features.TurboWins.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using ILogger = MetroLog.ILogger;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
	public class EpicWinPopupController : BaseSlotPopupController<EpicWinPopupView>
    {
        /// <summary>
        /// Starts with an empty delegate so it can be invoked without a null check; it is raised
        /// only after any requested share has been awaited.
        /// </summary>
        public event Action EpicWinClosed = delegate { };
		protected readonly ITriggerHandler _universalTriggerHandler;
		protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly EpicWinConfiguration _configuration;
        protected readonly TurboWinHolder _turboWinHolder;
        protected readonly GameOperation _gameOperation;
		protected readonly IFlowCoordinator _flowCoordinator;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected readonly SlotSession _slotSession;
        protected readonly IClientProperties _clientProperties;
        protected readonly ISlotApiWatcher _slotApiWatcher;
        /// <summary>
        /// Defaults to 1, which means every turbo-win count passes the modulo check in
        /// GetPrepurchaseTurboWinPopup.
        /// </summary>
        protected readonly int _prepurchaseFrequency;
        protected readonly IBonusSharer _sharer;
        protected readonly IAuthorizationHolder _authorizationHolder;
        protected readonly IBuzzerBoosterService _buzzerBoosterService;

        /// <summary>
        /// Written by StoppingOnEntering and read by BuildPopupAction; when it is false the popup
        /// sequence is an empty action.
        /// </summary>
        protected bool _isEpicWinPopupControllerRequired;
        /// <summary>
        /// Normalised name used to match configuration steps, for example "Epic Win" becomes
        /// "epicwin".
        /// </summary>
        protected virtual string BigWinName => _gameStateMachine.CurrentResponse.BigWinName.Replace(" ", string.Empty).ToLower();
		protected bool _startAfterShortWinLines = false;
		protected List<string> _featureGroups = null;

        public EpicWinPopupController(EpicWinPopupView view, ServiceContainer container, EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler, bool stopBackgroundSound, bool startAfterShortWinLines = false, List<string> featureGroups = null)
            : base(view, container, stopBackgroundSound)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameOperation = container.GetService<GameOperation>();
            _turboWinHolder = container.GetService<TurboWinHolder>();
            _flowCoordinator = container.GetService<IFlowCoordinator>();
            _authorizationHolder = container.GetService<IAuthorizationHolder>();
            _clientProperties = container.GetService<IClientProperties>();
            _slotSession = container.GetService<SlotSession>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _buzzerBoosterService = Container.GetService<LobbyFacade>().Resolve<IBuzzerBoosterService>();
			_startAfterShortWinLines = startAfterShortWinLines;
			_featureGroups = featureGroups;
            _prepurchaseFrequency = _clientProperties.Get("features.turboWin.prepurchasePopupFrequency", 1);
			_configuration = configuration;
			_universalTriggerHandler = rateUsHandler;
			_sharer = Container.GetService<IBonusSharer>();

			_gameStateMachine.Init.Entered += DelayedEpicWinInitialization;
			
			View.Showed += () =>
			{
				// Prefers the TotalJackPotWin of the first "bigWinTotalWin" special group, using 0
				// if that value is null; the response's TotalWin is used only when no such group
				// exists or the group list is null.
				var win = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
					&& _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "bigWinTotalWin")
					? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "bigWinTotalWin").
					TotalJackPotWin != null
						? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "bigWinTotalWin").TotalJackPotWin.Value
						: 0
					: _gameStateMachine.CurrentResponse.TotalWin;

                View.Reset();
				View.ShowWin(BigWinName, win);

                // The share checkbox needs sharing to be enabled, a session that is not standalone
                // and no current buzzer booster win state.
                if (_sharer.Enabled && !_authorizationHolder.IsStandAlone && _buzzerBoosterService.CurrentWinState == null)
                {
                    View.ShowShareChbx();
                }
                else
                {
                    View.HideShareChbx();
                }
			};

            // Standalone sessions skip sharing entirely; otherwise a checked box awaits the share
            // before the share state is reset, and EpicWinClosed fires last in both cases.
            View.Closed += async () => 
            {
                if (!_authorizationHolder.IsStandAlone)
                {
                    if (View.IsShareChecked)
                    {
                        await _sharer.ShareEpicWinTask();
                    }

                    View.ResetShare();
                }

                EpicWinClosed();
            };
        }

        private void DelayedEpicWinInitialization()
        {
            // Unsubscribes itself, so the wrapping below happens once and captures whatever
            // EnterAction exists at the first Init entry.
            _gameStateMachine.Init.Entered -= DelayedEpicWinInitialization;
            InitSubscriptions();
        }
		
		/// <summary>
		/// The original EnterAction runs first, or EmptyIntervalAction(30) if there was none, and
		/// then the LazyAction builds the popup from the response that is current when the step
		/// runs.
		/// </summary>
		protected virtual void InitSubscriptions()
		{
			_gameStateMachine.Stopping.Entering += StoppingOnEntering;
			if (_startAfterShortWinLines)
			{
				var onStopAction = _gameStateMachine.ShortWinLines.EnterAction;
				_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(onStopAction ?? new EmptyIntervalAction(30),
					new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
			}
			else
			{
				var onShowAfterRegularAnimationAction = _gameStateMachine.Animation.EnterAction;
				_gameStateMachine.Animation.EnterAction = new SequenceAction(onShowAfterRegularAnimationAction ?? new EmptyIntervalAction(30),
					new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
			}
		}

		/// <summary>
		/// A popup is required when the big-win name is non-empty, a configuration step matches
		/// BigWinName, and one of these holds: fast spins are off, the game id is in the fixed
		/// list, or the new fast-spin logic property is true.
		/// </summary>
		protected virtual void StoppingOnEntering()
		{
			var winName = _gameStateMachine.CurrentResponse.BigWinName;
			var isNewFastSpinLogicEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);
			_isEpicWinPopupControllerRequired = !string.IsNullOrEmpty(winName) && _configuration.Steps.Any(s => s.WinName == BigWinName) &&
				(!(_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58"
					&& _slotSession.GameId != "61" && _slotSession.GameId != "88" && _slotSession.GameId != "91" && _fastSpinsProvider.IsFastSpinsActive) || isNewFastSpinLogicEnabled);
		}

		protected virtual AbstractAction BuildPopupAction(ISpinResponse response)
        {
			// A null response or a false flag gives an empty action.
			if (response == null || !_isEpicWinPopupControllerRequired) return new EmptyIntervalAction();

			// The raw, unnormalised name goes to GetTrigger, whose cases expect spellings such as
			// "Mega Win".
			var winName = response.BigWinName;
            // Runs display, turbo-win animation, prepurchase popup and trigger in that order; the
            // display and trigger tasks are created lazily, so each starts only when its step is
            // reached.
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
					// Game id "10100" skips the trigger step.
					if (_slotSession.GameId == "10100")
					{
						return new EmptyIntervalAction();
					}

					var isBonus = (_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter) || _gameStateMachine.CurrentResponse.IsBonus;
                    return new AwaitableAction(_universalTriggerHandler.HandleTrigger(isBonus ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                        new Dictionary<string, object>
                        {
                            { "big_win_name", GetTrigger(winName) }
                        }, null));
                }));
        }
		
		protected AbstractAction GetTurboWinUpdater()
		{
			if (_turboWinHolder.TurboWinUpdater == null)
				return new EmptyIntervalAction();

			return new LazyAction(() => new AwaitableAction(_turboWinHolder.TurboWinUpdater.GetAnimationTask()));
		}

		protected AbstractAction GetPrepurchaseTurboWinPopup()
		{
			// This check runs when the sequence is built. A null lost count counts as 0 and
			// passes; with a frequency of 3, counts 0, 3 and 6 show the popup, and 1, 2, 4 and 5
			// do not.
			if (_turboWinHolder.TurboWinInfo?.Value != null &&
				_turboWinHolder.TurboWinInfo.Value.NumberOfLostTurboWins.GetValueOrDefault() % _prepurchaseFrequency == 0)
			{
				return new LazyAction(() => new AwaitableAction(_flowCoordinator.ShowPrepurchaseTurboWin()));
			}

			return new EmptyIntervalAction();
		}
		
		/// <summary>
		/// Free spins, scatter and bonus responses select the FreeSpins variants, and any
		/// unrecognised name falls back to the Mega Win triggers.
		/// </summary>
		protected Trigger GetTrigger(string bigWinName)
		{
			var isBonus = (_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter) || _gameStateMachine.CurrentResponse.IsBonus;

			switch (bigWinName)
			{
				case "Big Win":
					return isBonus ? Trigger.FreeSpinsBigWin : Trigger.BigWin;
				case "Mega Win":
					return isBonus ? Trigger.FreeSpinsMegaWin : Trigger.MegaWin;
				case "Epic Win":
					return isBonus ? Trigger.FreeSpinsEpicWin : Trigger.EpicWin;
				default:
					return isBonus ? Trigger.FreeSpinsMegaWin : Trigger.MegaWin;
			}
		}

        public override void Dispose()
        { 
            // Removes the Stopping subscription, then disposes the view before the base class.
            _gameStateMachine.Stopping.Entering -= StoppingOnEntering;
            View.Dispose();
            base.Dispose();
        }
    }
}	
