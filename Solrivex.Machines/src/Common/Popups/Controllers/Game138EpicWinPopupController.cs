/*
 * Builds an epic-win popup sequence on request without adding it to any state's enter action. The
 * builder reads _isEpicWinPopupControllerRequired, which the Stopping handler registered in
 * InitSubscriptions is expected to have set for the spin. The sequence shows the view, updates the
 * turbo win, runs the prepurchase turbo popup and then sends a BigWin or FreeSpinsBigWin trigger,
 * except for game "10100".
 */
using System.Collections.Generic;
using Solrivex.Common.Flows;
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
    /// Epic-win popup for Game138. It only records the Stopping decision and attaches no builder to
    /// a state.
    /// </summary>
    public class Game138EpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// Forwards every argument unchanged to the base controller, with a Game138-specific view.
        /// </summary>
        public Game138EpicWinPopupController(
            Game138EpicWinPopupView view,
            ServiceContainer container,
            EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler,
            bool stopBackgroundSound,
            bool startAfterShortWinLines = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines)
        {
        }

        /// <summary>
        /// This override registers only the Stopping handler and wraps no state's enter action.
        /// </summary>
        protected override void InitSubscriptions()
        {
            // Stopping
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
        }

        /// <summary>
        /// Public builder that checks neither feature nor free-spin state, only whether a response
        /// exists and the popup is required.
        /// </summary>
        public virtual AbstractAction BuildPopupActionBaseGame(ISpinResponse response)
        {
            // A null response or a rejected popup returns a zero-length action, so a caller can
            // always put the result in a sequence.
            if ((response == null) || !_isEpicWinPopupControllerRequired)
            {
                return new EmptyIntervalAction(0);
            }
            // Captured before the sequence runs, so the trigger names this spin's win.
            var bigWinName = response.BigWinName;

            // The view is shown and awaited first, then the turbo steps run, then the trigger.
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    // Game "10100" displays the popup without an analytics trigger.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    else
                    {
                        // These flags come from CurrentResponse when the step runs. For example, a
                        // bonus spin with IsFreeSpins false still reports FreeSpinsBigWin.
                        bool isFscBonusOrScatter = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                        bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                        bool bonusOrFscBonusOrScatter = isFscBonusOrScatter || isBonus;
                        // GetTrigger maps the win name for "big_win_name". The step waits on the
                        // handler's task.
                        return new AwaitableAction(_universalTriggerHandler.HandleTrigger(bonusOrFscBonusOrScatter ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object>() { { "big_win_name", GetTrigger(bigWinName) } }));
                    }
                }));
        }
    }
}
