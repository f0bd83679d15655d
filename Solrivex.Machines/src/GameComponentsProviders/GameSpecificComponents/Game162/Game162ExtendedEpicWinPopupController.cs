/*
 * Shows the epic win popup and then fires a big win trigger, from one of three game states chosen
 * by the spin response: short win lines, animation or begin scatter. StoppingOnEntering runs on
 * Stopping entry and on EndBonus exit, and sets the shared _isEpicWinPopupControllerRequired flag.
 * All three builders check that flag and return a zero-length empty action while it is false.
 * InitSubscriptions appends each builder after the state's existing enter action. Scatter
 * responses go to the scatter builder, feature-group or continuing free-spin responses to the
 * short win lines builder, and every other response to the animation builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Actions;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	public class Game162ExtendedEpicWinPopupController : EpicWinPopupController
	{
		/// <summary>
		/// When true, every builder skips a response whose respin group has RespinCounter below
		/// Groups.Count: with 3 groups, counters 0 to 2 get no popup and counter 3 does.
		/// </summary>
		private readonly bool _ignoreOnStartRespins;

		public Game162ExtendedEpicWinPopupController(EpicWinPopupView view, ServiceContainer container,
			EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound,
			bool startAfterShortWinLines = false, List<string> featureGroups = null, bool ignoreOnStartRespins = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines, featureGroups)
		{
			_ignoreOnStartRespins = ignoreOnStartRespins;
		}

		protected override void InitSubscriptions()
		{
			// Both hooks recompute the popup flag, so it is refreshed after a bonus ends as well
			// as on each stop.
			_gameStateMachine.Stopping.Entering += StoppingOnEntering;
			_gameStateMachine.EndBonus.Exited += StoppingOnEntering;
			// The existing enter actions are captured before being replaced, so each new sequence
			// still runs them first; a state without one gets EmptyIntervalAction(30) in its
			// place.
			var shortEnterAction = _gameStateMachine.ShortWinLines.EnterAction;
			var scatterBeginEnterAction = _gameStateMachine.BeginScatter.EnterAction;
			// The lambda reads CurrentResponse when the LazyAction invokes it, so the builder sees
			// the response of the spin in progress rather than the one present when subscriptions
			// were set.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
				shortEnterAction ?? new EmptyIntervalAction(30),
				new LazyAction(() => BuildShortPopupAction(_gameStateMachine.CurrentResponse)));
			var itemEnterAction = _gameStateMachine.Animation.EnterAction;
			_gameStateMachine.Animation.EnterAction = new SequenceAction(itemEnterAction ?? new EmptyIntervalAction(30),
				new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
			_gameStateMachine.BeginScatter.EnterAction = new SequenceAction(
				scatterBeginEnterAction ?? new EmptyIntervalAction(30),
				new LazyAction(() => BuildScatterPopupAction(_gameStateMachine.CurrentResponse)));
		}

		/// <summary>
		/// The popup is required only when there is a non-empty big win name, a configured step
		/// whose WinName equals BigWinName, and either one of the listed game ids, fast spins off,
		/// or the new fast-spin property set to true. With fast spins active and that property
		/// absent, only the listed ids keep the popup.
		/// </summary>
		protected override void StoppingOnEntering()
		{
			string bigWinName = _gameStateMachine.CurrentResponse.BigWinName;
			var newFastSpinsEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

			_isEpicWinPopupControllerRequired = !String.IsNullOrEmpty(bigWinName) &&
			                                    _configuration.Steps.Any(s => s.WinName == BigWinName) &&
			                                    (_slotSession.GameId == "48" || 
			                                     _slotSession.GameId == "53" || 
			                                     _slotSession.GameId == "58" || 
			                                     _slotSession.GameId == "61" || 
			                                     _slotSession.GameId == "88" || 
			                                     _slotSession.GameId == "91" || 
			                                     !_fastSpinsProvider.IsFastSpinsActive || newFastSpinsEnabled);
		}

		/// <summary>
		/// Builds the popup for non-scatter responses that carry a feature group or continue free
		/// spins; a free-spin response with event "started" and no feature group is left to
		/// BuildPopupAction.
		/// </summary>
		protected AbstractAction BuildShortPopupAction(ISpinResponse response)
		{
			if (response == null)
				return new EmptyIntervalAction(0);

			if (!_isEpicWinPopupControllerRequired)
				return new EmptyIntervalAction(0);

			// False when either list is null; true when any special symbol group's Type appears in
			// _featureGroups.
			var isHaveFeatureGroup = response.SpecialSymbolGroups != null && 
			                         _featureGroups != null && 
			                         response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type));

			if (response.IsScatter)
				return new EmptyIntervalAction(0);

			if (!isHaveFeatureGroup && (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started"))
			{
				return new EmptyIntervalAction(0);
			}

			// The as cast yields null for any other AdditionalData type, so only respin responses
			// face the ignoreOnStartRespins check.
			var respinSpecGroup = response.AdditionalData as InternalRespinSpecGroup;
			if (respinSpecGroup != null)
			{
				if (respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count && _ignoreOnStartRespins)
				{
					return new EmptyIntervalAction(0);
				}
			}

			// The big win name is taken from the passed response now, while the trigger lambda
			// reads its flags from CurrentResponse when it runs.
			var bigWinName = response.BigWinName;

			// Order matters: the popup display is awaited before the turbo updaters run, and the
			// big win trigger fires last.
			var action = new SequenceAction(new LazyAction(() => new AwaitableAction(View.Display())),
				GetTurboWinUpdater(), GetPrepurchaseTurboWinPopup(),
				new LazyAction(() =>
				{
					// Game id "10100" shows the popup but never fires the big win trigger.
					if (_slotSession.GameId == "10100")
					{
						return new EmptyIntervalAction(0);
					}
					
					// Free spins and scatter wins count as a feature moment alongside bonus,
					// choosing the free-spins big win trigger; plain wins use the big win one.
					bool isFreeSpin = _gameStateMachine.CurrentResponse.IsFreeSpins || 
					                  _gameStateMachine.CurrentResponse.IsScatter;
					bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
					bool shouldSentRate = isFreeSpin || isBonus;
					
					return new AwaitableAction(_universalTriggerHandler.HandleTrigger(shouldSentRate ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object> {
						{"big_win_name", GetTrigger(bigWinName)}
					}, null));
				})
			);
			return action;
		}

		/// <summary>
		/// Takes the non-scatter responses that the short win lines builder rejects: no feature
		/// group and no continuing free spins, such as a plain base-game win.
		/// </summary>
		protected override AbstractAction BuildPopupAction(ISpinResponse response)
		{
			if (response == null)
				return new EmptyIntervalAction(0);

			if (!_isEpicWinPopupControllerRequired)
				return new EmptyIntervalAction(0);

			var isHaveFeatureGroup = response.SpecialSymbolGroups != null &&
			                         _featureGroups != null &&
			                         response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type));

			if (response.IsScatter)
				return new EmptyIntervalAction(0);

			// Since && binds tighter than ||, this reads feature group OR (free spins AND event
			// not "started"), the exact negation of the short win lines condition.
			if (isHaveFeatureGroup || response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
			{
				return new EmptyIntervalAction(0);
			}

			var respinSpecGroup = response.AdditionalData as InternalRespinSpecGroup;
			if (respinSpecGroup != null)
			{
				if (respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count && _ignoreOnStartRespins)
				{
					return new EmptyIntervalAction(0);
				}
			}

			var bigWinName = response.BigWinName;

			var action = new SequenceAction(new LazyAction(() => new AwaitableAction(View.Display())), GetTurboWinUpdater(), GetPrepurchaseTurboWinPopup(),
				new LazyAction(() =>
				{
					if (_slotSession.GameId == "10100")
					{
						return new EmptyIntervalAction(0);
					}
					
					bool isFreeSpin = _gameStateMachine.CurrentResponse.IsFreeSpins || 
					                  _gameStateMachine.CurrentResponse.IsScatter;
					bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
					bool shouldSentRate = isFreeSpin || isBonus;
					
					return new AwaitableAction(_universalTriggerHandler.HandleTrigger(shouldSentRate ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object> {
						{"big_win_name", GetTrigger(bigWinName)}
					}, null));
				})
			);
			return action;
		}

		/// <summary>
		/// Handles scatter responses only, without the feature-group or free-spin filters of the
		/// other two builders.
		/// </summary>
		protected AbstractAction BuildScatterPopupAction(ISpinResponse response)
		{
			if (response == null)
				return new EmptyIntervalAction(0);

			if (!_isEpicWinPopupControllerRequired)
				return new EmptyIntervalAction(0);

			if (!response.IsScatter)
				return new EmptyIntervalAction(0);

			var respinSpecGroup = response.AdditionalData as InternalRespinSpecGroup;
			if (respinSpecGroup != null)
			{
				if (respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count && _ignoreOnStartRespins)
				{
					return new EmptyIntervalAction(0);
				}
			}

			var bigWinName = response.BigWinName;

			var action = new SequenceAction(new LazyAction(() => new AwaitableAction(View.Display())),
				GetTurboWinUpdater(), GetPrepurchaseTurboWinPopup(),
				new LazyAction(() =>
				{
					if (_slotSession.GameId == "10100")
					{
						return new EmptyIntervalAction(0);
					}
					
					bool isFreeSpin = _gameStateMachine.CurrentResponse.IsFreeSpins || 
					                  _gameStateMachine.CurrentResponse.IsScatter;
					bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
					bool shouldSentRate = isFreeSpin || isBonus;
					
					return new AwaitableAction(_universalTriggerHandler.HandleTrigger(shouldSentRate ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object> {
						{"big_win_name", GetTrigger(bigWinName)}
					}, null));
				})
			);
			return action;
		}
	}
}
