/*
 * Adds an epic-win popup to the Animation state of the game state machine. On entering Animation,
 * the state's existing enter action runs first, and then the base-game builder builds a popup from
 * the current response. Spins in an ongoing "free" round whose event is not "started" go to the
 * free-spins builder, and every other spin goes to the base-game builder. Both builders are gated
 * by _isEpicWinPopupControllerRequired, which they read after the Stopping handler has run. Each
 * popup shows the view, updates the turbo win, runs the prepurchase turbo popup and then sends a
 * big-win trigger.
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// Epic-win popup for Game135; only the base-game builder is attached to a state.
    /// </summary>
    public class Game135EpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// Takes the Game135-specific view and passes every argument unchanged to the base
        /// controller.
        /// </summary>
        public Game135EpicWinPopupController(
            Game135EpicWinPopupView view,
            ServiceContainer container,
            EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler,
            bool stopBackgroundSound,
            bool startAfterShortWinLines = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines)
        {
        }

        /// <summary>
        /// Only the base-game builder is attached. BuildPopupActionFreeSpins is public and not
        /// hooked here.
        /// </summary>
        protected override void InitSubscriptions()
        {
            // Stopping
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;

            // Animation
            var oldAnination = _gameStateMachine.Animation.EnterAction;
            // LazyAction builds the popup only when Animation is entered, so it reads that spin's
            // response. When the state had no enter action, a 30-unit empty interval runs first
            // instead.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(oldAnination ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildPopupActionBaseGame(_gameStateMachine.CurrentResponse)));
        }

        /// <summary>
        /// Plays only during an ongoing "free" free-spin round whose event is not "started".
        /// </summary>
        public virtual AbstractAction BuildPopupActionFreeSpins(ISpinResponse response)
        {
            // The response is dereferenced here before the null check below, so a null response
            // throws.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started" && response.FreeSpinsInfo.Name == "free")
            {
                // Even inside an ongoing "free" round, a spin for which the popup is not required
                // gets only an empty action.
                if ((response == null) || !_isEpicWinPopupControllerRequired)
                {
                    return new EmptyIntervalAction(0);
                }
                // The win name is read while the popup is built, so the trigger reports this
                // spin's name even if CurrentResponse changes before the last step runs.
                var bigWinName = response.BigWinName;

                // The steps run in order: show the view and wait for it, run the turbo win
                // updater, run the prepurchase turbo popup, then send the analytics trigger.
                return new SequenceAction(
                    new LazyAction(() => new AwaitableAction(View.Display())),
                    GetTurboWinUpdater(),
                    GetPrepurchaseTurboWinPopup(),
                    new LazyAction(() =>
                    {
                        // Game "10100" still shows the popup but sends no trigger.
                        if (_slotSession.GameId == "10100")
                        {
                           return new EmptyIntervalAction(0);
                        }
                        else
                        {
                            // The trigger type is read from CurrentResponse when this step runs,
                            // not from the response argument. In this builder the spin is a free
                            // spin, so if CurrentResponse is that same spin, FreeSpinsBigWin is
                            // sent.
                            bool isFscBonusOrScatter = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                            bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                            bool bonusOrFscBonusOrScatter = isFscBonusOrScatter || isBonus;
                            // GetTrigger maps the captured win name, which is sent under
                            // "big_win_name". The step finishes only when the handler's task
                            // completes.
                            return new AwaitableAction(_universalTriggerHandler.HandleTrigger(bonusOrFscBonusOrScatter ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object>() { { "big_win_name", GetTrigger(bigWinName) } }));
                        }
                    }));
            }
            else
            {
                // Any spin outside an ongoing "free" round gets a zero-length action here.
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// Base-game popup; skips spins that belong to an ongoing "free" round, which the
        /// free-spins builder handles.
        /// </summary>
        public virtual AbstractAction BuildPopupActionBaseGame(ISpinResponse response)
        {
            // The response is dereferenced before the null check that follows.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started" && response.FreeSpinsInfo.Name == "free")
            {
                // A "free" round whose event is "started" does not return here. The spin that
                // opens the round can therefore show its popup from this builder.
                return new EmptyIntervalAction(0);
            }

            // The popup is skipped when the Stopping handler found it not required.
            if ((response == null) || !_isEpicWinPopupControllerRequired)
            {
                return new EmptyIntervalAction(0);
            }

            // The name is captured now, for the trigger step that runs later.
            var bigWinName = response.BigWinName;

            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    // Game "10100" shows the popup without a trigger.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    else
                    {
                        // This builder also covers rounds not named "free" and "started" events,
                        // so IsFreeSpins can be true here, and then FreeSpinsBigWin is sent.
                        bool isFscBonusOrScatter = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                        bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                        bool bonusOrFscBonusOrScatter = isFscBonusOrScatter || isBonus;
                        return new AwaitableAction(_universalTriggerHandler.HandleTrigger(bonusOrFscBonusOrScatter ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object>() { { "big_win_name", GetTrigger(bigWinName) } }));
                    }
                }));
        }
    }
}
