/*
 * Game195 epic-win popup controller that changes only how the base controller hooks into the
 * extended game state machine. It reuses the base handler for stopping, bonus end and scatter end.
 * It also extends the enter actions of EndShortWinLines and Animation, so each state's popup is
 * built after that state's own enter action.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    public class Game195ExtendedEpicWinPopupController : ExtendedEpicWinPopupController
	{
		private readonly bool _ignoreOnStartRespins;

		public Game195ExtendedEpicWinPopupController(EpicWinPopupView view, ServiceContainer container,
			EpicWinConfiguration configuration,
			ITriggerHandler rateUsHandler, bool stopBackgroundSound,
			bool startAfterShortWinLines = false, List<string> featureGroups = null,
			bool ignoreOnStartRespins = false)
			: base(view, container,configuration, rateUsHandler, stopBackgroundSound,
				startAfterShortWinLines, featureGroups, ignoreOnStartRespins)
		{
			_ignoreOnStartRespins = ignoreOnStartRespins;
		}


		protected override void InitSubscriptions()
		{
			// Subscriptions expect the ExtendedGameStateMachine type, since the states used below
			// exist only there.
			var stateMachine = _gameStateMachine as ExtendedGameStateMachine<ISpinResponse>;

			stateMachine.Stopping.Entering += StoppingOnEntering;
			stateMachine.EndBonus.Exited += StoppingOnEntering;
			stateMachine.EndScatter.Exited += StoppingOnEntering;

			var enterActionShortWin = stateMachine.EndShortWinLines.EnterAction;
			// The old enter action, or a 30-unit empty wait if there was none, runs first.
			// LazyAction then builds the short popup from the response current at that moment, not
			// at subscription time.
			stateMachine.EndShortWinLines.EnterAction = new SequenceAction(new[]
			{
				enterActionShortWin != null ? enterActionShortWin : new EmptyIntervalAction(30),
				new LazyAction(() =>
					BuildShortPopupAction(stateMachine.CurrentResponse))
			});

			var enterAction = stateMachine.Animation.EnterAction;
			// Same wrapping for the Animation state, using the full popup builder.
			stateMachine.Animation.EnterAction = new SequenceAction(new[]
						{
							enterAction != null ? enterAction : new EmptyIntervalAction(30),
							new LazyAction(() => BuildPopupAction(stateMachine.CurrentResponse))
						});
		}
	}
}
