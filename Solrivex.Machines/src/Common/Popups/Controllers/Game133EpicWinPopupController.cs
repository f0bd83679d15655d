/*
 * Shows the epic win popup by adding popup actions to the enter actions of the BoardGame and
 * Animation states. When the Stopping state is entered, it decides whether any popup is needed at
 * all, based on the response's big win name, the configured steps, the game id, fast-spin state
 * and a client property. The BoardGame action handles feature-activated responses and free-spin
 * responses that are not starting. The Animation action handles every other response. Each built
 * sequence displays the view, runs the turbo and prepurchase steps, then awaits a big win trigger.
 */
namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.Common.Services;
    using Solrivex.Features.Triggers.Services;
    using Solrivex.Machines.Slots.Common.Popups.Views;
    using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Events;
    using ReelEngine.Actions;
    using ReelEngine.Actions.Infra;
    using ReelEngine.NetAPI;
    using ReelEngine.GameStateMachine;

    public class Game133EpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// Normalized name used to match configuration steps: spaces are removed and the result is
        /// lower-cased, so "Mega Win" becomes "megawin".
        /// </summary>
        protected string BigWinName => _gameStateMachine.CurrentResponse.BigWinName.Replace(" ", string.Empty).ToLower();

        public Game133EpicWinPopupController(
            EpicWinPopupView view,
            ServiceContainer container,
            EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler,
            bool stopBackgroundSound,
            bool startAfterShortWinLines = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines)
        {
        }

        protected override void InitSubscriptions()
        {
            // The as-cast yields null for any other state machine type, and the BoardGame and
            // Animation accesses below would then throw, so this controller needs a
            // Game133GameStateMachine.
            var gameStateMachine = _gameStateMachine as Game133GameStateMachine<ISpinResponse>;

            // Stopping
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
            var oldBoardGameAction = gameStateMachine.BoardGame.EnterAction;
            // Keeps any enter action that was already set and runs it first, with an empty
            // interval when there is none. LazyAction builds the popup only when the sequence
            // reaches it, so it uses the response that is current then, not at subscription time.
            gameStateMachine.BoardGame.EnterAction = new SequenceAction(oldBoardGameAction ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildShortPopupAction(_gameStateMachine.CurrentResponse)));

            var oldAnimationAction = gameStateMachine.Animation.EnterAction;
            // Same wrapping for the Animation state, using the full popup builder instead of the
            // short one.
            gameStateMachine.Animation.EnterAction = new SequenceAction(oldAnimationAction ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
        }

        protected override void StoppingOnEntering()
        {
            var bigWinName = _gameStateMachine.CurrentResponse.BigWinName;
            var fsFeatureEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

            // Required only when the response has a big win name, some configured step matches its
            // normalized form, and either the game id is one of the listed ids, fast spins are
            // off, or the new fast-spin logic property is set. Example: a non-listed game with
            // fast spins active and the property false gives false.
            _isEpicWinPopupControllerRequired = (!string.IsNullOrEmpty(bigWinName)) && _configuration.Steps.Any(s => s.WinName == BigWinName) && (
                                                    !(_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _slotSession.GameId != "91"
                                                    && _fastSpinsProvider.IsFastSpinsActive) || fsFeatureEnabled);
        }

        protected AbstractAction BuildShortPopupAction(ISpinResponse response)
        {
            if ((response == null) || !_isEpicWinPopupControllerRequired)
            {
                return new EmptyIntervalAction(0);
            }

            // Builds a popup only for responses with a FeatureActivated group, or free-spin
            // responses whose event is not "started". This condition is the exact negation of the
            // one in BuildPopupAction, so at most one of the two states shows a popup per
            // response.
            if ((response.SpecialSymbolGroups == null
                || !response.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated"))
                && (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started"))
            {
                return new EmptyIntervalAction(0);
            }

            // Read here from the response passed in, while the trigger flags below read the state
            // machine's current response when the last step runs.
            var bigWinName = response.BigWinName;

            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    // For game id "10100" the popup shows without firing a big win trigger.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    else
                    {
                        bool isFscBonusOrScatter = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                        bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                        bool bonusOrFscBonusOrScatter = isFscBonusOrScatter || isBonus;
                        // Uses FreeSpinsBigWin when the current response is free spins, scatter or
                        // bonus, and BigWin otherwise. Wrapping it in AwaitableAction keeps the
                        // sequence waiting until the trigger handler's task completes.
                        return new AwaitableAction(_universalTriggerHandler.HandleTrigger(bonusOrFscBonusOrScatter ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object>() { { "big_win_name", GetTrigger(bigWinName) } }));
                    }
                }));
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            if ((response == null) || !_isEpicWinPopupControllerRequired)
            {
                return new EmptyIntervalAction(0);
            }

            // Skips exactly the responses that BuildShortPopupAction handles in the BoardGame
            // state.
            if ((response.SpecialSymbolGroups != null
                && response.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated"))
                || (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started"))
            {
                return new EmptyIntervalAction(0);
            }

            var bigWinName = response.BigWinName;

            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    else
                    {
                        bool isFscBonusOrScatter = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                        bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                        bool bonusOrFscBonusOrScatter = isFscBonusOrScatter || isBonus;
                        return new AwaitableAction(_universalTriggerHandler.HandleTrigger(bonusOrFscBonusOrScatter ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object>() { { "big_win_name", GetTrigger(bigWinName) } }));
                    }
                }));
        }

    }
}
