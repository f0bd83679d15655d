/*
 * Shows game 161's epic-win popup at most once between two entries into the Accelerate state. The
 * popup is built from the current spin response when a state is entered. When
 * startAfterShortWinLines is set, the constructor wraps the EnterAction of four state-machine
 * states. EndShortWinLines, Animation and EndAnimation each try to build the popup, and Accelerate
 * clears the flag again. Both builders share the _onceShowed flag, so whichever stage fires first
 * wins and later stages return empty actions. A built popup displays the view, then the
 * prepurchase turbo popup, then raises a big-win trigger unless the game id is "10100".
 */
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using System;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161.EpicWinPopup
{
    public class Game161EpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// Set when a popup sequence is built and cleared only by the wrapped Accelerate action, so
        /// it blocks both builders until the next acceleration.
        /// </summary>
        private bool _onceShowed;
        /// <summary>
        /// Strips spaces and lowercases the response's win name, e.g. "Mega Win" becomes "megawin".
        /// </summary>
        protected string BigWinName => _gameStateMachine.CurrentResponse.BigWinName.Replace(" ", string.Empty).ToLower();

        public Game161EpicWinPopupController(Game161EpicWinPopupView view, ServiceContainer container, EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound, bool startAfterShortWinLines = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines, null)
        {
            _onceShowed = false;
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
			if (_startAfterShortWinLines)
			{
				// The popup is placed before the existing EndShortWinLines action; a missing
				// action is replaced by EmptyIntervalAction(30). LazyAction defers the build to
				// state entry, so CurrentResponse is read then, not at construction.
				var actionToEncapsulate = ((ExtendedGameStateMachine<ISpinResponse>)_gameStateMachine).EndShortWinLines.EnterAction;
				((ExtendedGameStateMachine<ISpinResponse>)_gameStateMachine).EndShortWinLines.EnterAction = new SequenceAction(
					new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)),
					actionToEncapsulate ?? new EmptyIntervalAction(30));

				actionToEncapsulate = _gameStateMachine.Animation.EnterAction;
                // Here the existing action runs first, then the animation variant, which skips
                // multi-spin group responses.
                _gameStateMachine.Animation.EnterAction = new SequenceAction(
                    actionToEncapsulate ?? new EmptyIntervalAction(30),
                    new LazyAction(() => BuildPopupActionOnAnimation(_gameStateMachine.CurrentResponse)));

                actionToEncapsulate = _gameStateMachine.EndAnimation.EnterAction;
                // A later chance to show the popup; if an earlier stage already built one,
                // _onceShowed makes this return an empty action.
                _gameStateMachine.EndAnimation.EnterAction = new SequenceAction(
                    actionToEncapsulate ?? new EmptyIntervalAction(30),
                    new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));

                actionToEncapsulate = _gameStateMachine.Accelerate.EnterAction;
				// Resetting _onceShowed here is what allows the popup to appear again on a later
				// spin; without this wrap it would show only once.
				_gameStateMachine.Accelerate.EnterAction = new SequenceAction(
					actionToEncapsulate ?? new EmptyIntervalAction(30),
					new LazyAction(() => new FuncIntervalAction(() => _onceShowed = false, true)));
			}
		}

        /// <summary>
        /// Overridden with an empty body, so nothing is subscribed through this hook.
        /// </summary>
        protected override void InitSubscriptions()
        {
        }

        /// <summary>
        /// Returns an empty zero-length action if there is no response, the controller is not
        /// required, or a popup was already built.
        /// </summary>
        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired || _onceShowed)
                return new EmptyIntervalAction(0);
            var groupsInfo = response.AdditionalData as InternalMultiSpinGroup;

            // For multi-spin groups, only the last spin passes: with 3 groups, SpinCounter must
            // equal 2.
            if (groupsInfo != null && groupsInfo.Groups != null && groupsInfo.SpinCounter != groupsInfo.Groups.Count - 1)
                return new EmptyIntervalAction(0);

            // This check only applies when the response carries group info. It runs after the
            // earlier group check fell through.
            if (groupsInfo != null && !groupsInfo.SpinsStarted)
                return new EmptyIntervalAction(0);

            // The win name is read now, so the trigger later uses this response's value even if
            // CurrentResponse changes.
            var wincase = response.BigWinName;
            // Set before the sequence plays, so re-entering another wrapped state in the same
            // cycle yields an empty action.
            _onceShowed = true;
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetPrepurchaseTurboWinPopup(),

                new LazyAction(() =>
                {
                    // For game id "10100", the sequence ends after the turbo popup and no trigger
                    // is raised.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    else
                    {
                        // Free spins, scatter and bonus wins raise the FreeSpinsBigWin trigger,
                        // and plain slot wins raise BigWin. The win name is captured before
                        // the popup plays.
                        bool isFreeSpinBonus = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                        bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                        bool isNotSlot = isFreeSpinBonus || isBonus;
                        return new AwaitableAction(_universalTriggerHandler.HandleTrigger(isNotSlot ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                            new Dictionary<string, object> { { "big_win_name", GetTrigger(wincase) } }));
                    }
                }));
        }

        /// <summary>
        /// Animation-stage variant: same guards, but any response whose group info has a non-null
        /// Groups list is skipped entirely. Those responses are left to BuildPopupAction, and no
        /// SpinsStarted check is made.
        /// </summary>
        protected AbstractAction BuildPopupActionOnAnimation(ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired || _onceShowed)
                return new EmptyIntervalAction(0);
            var groupsInfo = response.AdditionalData as InternalMultiSpinGroup;

            if (groupsInfo != null && groupsInfo.Groups != null)
                return new EmptyIntervalAction(0);

            var wincase = response.BigWinName;
            _onceShowed = true;
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetPrepurchaseTurboWinPopup(),

                new LazyAction(() =>
                {
                    // As in BuildPopupAction, game "10100" raises no trigger.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    else
                    {
                        bool isFreeSpinBonus = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                        bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                        bool isNotSlot = isFreeSpinBonus || isBonus;
                        return new AwaitableAction(_universalTriggerHandler.HandleTrigger(isNotSlot ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                            new Dictionary<string, object> { { "big_win_name", GetTrigger(wincase) } }));
                    }
                }));
        }
    }
}
