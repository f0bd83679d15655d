/*
 * Connects the epic-win popup controller to the Game187 state machine. It listens for the
 * stopping, end-bonus and end-scatter transitions. It also extends the animation state's enter
 * action so the popup action is built only once the original enter action has run. That delay
 * means the popup reads whichever spin response is current at that moment, not the response
 * present at subscription time.
 */
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    public class Game187ExtendedEpicWinPopupController : ExtendedEpicWinPopupController
    {
        public Game187ExtendedEpicWinPopupController(EpicWinPopupView view, ServiceContainer container, EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound, bool startAfterShortWinLines = false, List<string> featureGroups = null, bool ignoreOnStartRespins = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines, featureGroups, false)
        {

        }

        /// <summary>
        /// The `as` cast needs _gameStateMachine to be an
        /// ExtendedGameStateMachine&lt;ISpinResponse&gt;. With any other type the first
        /// subscription below fails on a null reference.
        /// </summary>
        protected override void InitSubscriptions()
        {
            var stateMachine = _gameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            // The single StoppingOnEntering handler is shared by three triggers: entry into
            // Stopping, and exit from EndBonus and from EndScatter.
            stateMachine.Stopping.Entering += StoppingOnEntering;
            stateMachine.EndBonus.Exited += StoppingOnEntering;
            stateMachine.EndScatter.Exited += StoppingOnEntering;

            // Keeps the enter action that was already set so it is wrapped, not replaced.
            var enterSpinAction = stateMachine.Animation.EnterAction;
            // Runs the earlier enter action, or a 30-long empty interval when there was none. The
            // LazyAction then calls BuildPopupAction with CurrentResponse only when the sequence
            // reaches it.
            stateMachine.Animation.EnterAction = new SequenceAction(
                enterSpinAction ?? new EmptyIntervalAction(30),
                    new LazyAction(() => BuildPopupAction(stateMachine.CurrentResponse)));
        }
    }
}
