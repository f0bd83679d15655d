/*
 * Hooks the epic win popup into the Game165 state machine. StoppingOnEntering runs when the
 * Stopping state is entered and when the bonus and scatter end states are exited. The enter
 * actions of the extra-win-lines and animation states are wrapped so that a popup action runs
 * after whatever they already did.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    public class Game165EpicWinPopupController : ExtendedEpicWinPopupController
    {
        public Game165EpicWinPopupController(EpicWinPopupView view, ServiceContainer container,
            EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler, bool stopBackgroundSound,
            bool startAfterShortWinLines = false, List<string> featureGroups = null,
            bool ignoreOnStartRespins = false) : base(view, container, configuration, rateUsHandler,
            stopBackgroundSound, startAfterShortWinLines, featureGroups, false)
        {
        }

        protected override void InitSubscriptions()
        {
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
            _gameStateMachine.EndBonus.Exited += StoppingOnEntering;
            _gameStateMachine.EndScatter.Exited += StoppingOnEntering;

            // The cast requires a Game165ExtendedGameStateMachine. The existing enter action runs
            // first, or a 30-unit empty action if there is none. LazyAction builds the short popup
            // only when the state is entered, so it uses the response current at that moment.
            var extraAction =
                (_gameStateMachine as Game165ExtendedGameStateMachine<ISpinResponse>).ExtraWinLines.EnterAction;
            (_gameStateMachine as Game165ExtendedGameStateMachine<ISpinResponse>).ExtraWinLines.EnterAction =
                new Pulse.Actions.SequenceAction(
                    extraAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(30),
                    new ReelEngine.Actions.Infra.LazyAction(() => BuildShortPopupAction(_gameStateMachine.CurrentResponse)));
            var winAnimAction =
                _gameStateMachine.Animation.EnterAction;
            // Same wrapping for the animation state, this time with the full popup built from the
            // response current at entry.
            _gameStateMachine.Animation.EnterAction =
                new Pulse.Actions.SequenceAction(
                    winAnimAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(30),
                    new ReelEngine.Actions.Infra.LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
        }
    }
}
