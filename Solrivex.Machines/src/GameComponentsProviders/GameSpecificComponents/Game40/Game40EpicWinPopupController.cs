/*
 * Specializes the epic-win popup for responses carrying an InternalRespinSpecGroup: the name and
 * amount shown come from the started respin round instead of the response totals, and the popup is
 * built on entering Stop rather than Animation. StoppingOnEntering sets
 * _isEpicWinPopupControllerRequired each spin, and BuildPopupAction reads it to return either an
 * empty action or the display, turbo-win and trigger sequence. InitSubscriptions wraps the
 * existing Animation and Stop enter actions to place that sequence, and the Showed handler fills
 * the view each time it appears.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    public class Game40EpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// While a respin is started, the started round's WinName replaces BigWinName. Spaces are
        /// then removed and the result lower-cased, so "Big Win" becomes "bigwin".
        /// </summary>
        protected override string BigWinName
        {
            get
            {
                var name = _gameStateMachine.CurrentResponse.BigWinName;
                var internalRound = _gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
                // RespinStartedCounter is used one-based: a counter of 2 reads Groups[1].
                if (internalRound != null && internalRound.RespinStarted && internalRound.Groups != null && internalRound.Groups[internalRound.RespinStartedCounter - 1] != null)
                {
                    name = internalRound.Groups[internalRound.RespinStartedCounter - 1].WinName;
                }

                return name.Replace(" ", string.Empty).ToLower();
            }
        }

        /// <summary>
        /// Returns the started round's RoundWin during a respin, FirstWin when a respin group has a
        /// current round but no respin has started, and otherwise the response's TotalWin.
        /// </summary>
        protected double CurrentWin
        {
            get
            {
                var win = _gameStateMachine.CurrentResponse.TotalWin;
                var internalRound = _gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
                if (internalRound != null && internalRound.RespinStarted && internalRound.Groups != null && internalRound.Groups[internalRound.RespinStartedCounter - 1] != null)
                {
                    win = internalRound.Groups[internalRound.RespinStartedCounter - 1].RoundWin;
                }
                else if (internalRound != null && internalRound.CurrentRound != null && !internalRound.RespinStarted)
                {
                    win = internalRound.FirstWin;
                }

                return win;
            }
        }

        public Game40EpicWinPopupController(
            Game40EpicWinPopupView view,
            ServiceContainer container,
            EpicWinConfiguration configuration,
            Features.Triggers.Services.ITriggerHandler rateUsHandler,
            bool stopBackgroundSound,
            bool startAfterShortWinLines = false) :
            base(
                view,
                container,
                configuration,
                rateUsHandler,
                stopBackgroundSound,
                startAfterShortWinLines)
        {
            // The view is refilled on every show, so the values reflect the response current at
            // display time; the share checkbox appears only outside stand-alone mode.
            View.Showed += () =>
            {
                View.Reset();
                View.ShowWin(BigWinName, CurrentWin);

                if (!_authorizationHolder.IsStandAlone)
                {
                    View.ShowShareChbx();
                }
            };
        }

        /// <summary>
        /// Captures the Animation and Stop enter actions present at this point and wraps them, so
        /// those actions still run alongside the popup.
        /// </summary>
        protected override void InitSubscriptions()
        {
            var enteringAnimationAction = _gameStateMachine.Animation.EnterAction;
            var enterStopAction = _gameStateMachine.Stop.EnterAction;

            _gameStateMachine.Stopping.Entering += StoppingOnEntering;

            // Animation runs the previous action, or EmptyIntervalAction(30) if there was none,
            // then the popup for responses without a respin group.
            _gameStateMachine.Animation.EnterAction = new Pulse.Actions.SequenceAction(
                enteringAnimationAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(30),
                new ReelEngine.Actions.Infra.LazyAction(() => _gameStateMachine.CurrentResponse?.AdditionalData is ReelEngine.NetAPI.InternalRespinSpecGroup
                                                        ? new Pulse.Actions.Interval.EmptyIntervalAction(0)
                                                        : BuildPopupAction(_gameStateMachine.CurrentResponse))
            );

            // Stop runs the popup for respin-group responses, then the previous action; together
            // with the Animation wrapper, each response gets the popup in only one of the two
            // states.
            _gameStateMachine.Stop.EnterAction = new Pulse.Actions.SequenceAction(
                new ReelEngine.Actions.Infra.LazyAction(() => _gameStateMachine.CurrentResponse?.AdditionalData is ReelEngine.NetAPI.InternalRespinSpecGroup
                                                           ? BuildPopupAction(_gameStateMachine.CurrentResponse)
                                                           : new Pulse.Actions.Interval.EmptyIntervalAction(0)),
                enterStopAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(30)
            );
        }

        protected override void StoppingOnEntering()
        {
            var winName = _gameStateMachine.CurrentResponse.BigWinName;
            var internalRound = _gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
            if (internalRound != null && internalRound.RespinStarted && internalRound.Groups != null && internalRound.CurrentRound != null)
            {
                winName = internalRound.CurrentRound.WinName;
            }

            var newLogicEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

            // Needs a non-empty win name (the current round's during a started respin), a
            // configuration step matching the normalized BigWinName, and one of these: a listed
            // game id, fast spins off, or the newFastSpinLogic flag, which defaults to false. With
            // fast spins on, the flag off and game id "12", no popup is built.
            _isEpicWinPopupControllerRequired = !string.IsNullOrEmpty(winName)
                && _configuration.Steps.Any(s => s.WinName == BigWinName)
                && ((_slotSession.GameId == "48"
                    || _slotSession.GameId == "53"
                    || _slotSession.GameId == "58"
                    || _slotSession.GameId == "61"
                    || _slotSession.GameId == "88"
                    || _slotSession.GameId == "91") || !_fastSpinsProvider.IsFastSpinsActive || newLogicEnabled);
        }

        /// <summary>
        /// Returns an empty action both when there is no response and when StoppingOnEntering
        /// judged the popup unnecessary.
        /// </summary>
        protected override Pulse.Actions.AbstractAction BuildPopupAction(ReelEngine.NetAPI.ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            var bigWinName = _gameStateMachine.CurrentResponse.BigWinName;
            var internalRound = _gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
            if (internalRound != null && internalRound.RespinStarted && internalRound.Groups != null && internalRound.Groups[internalRound.RespinStartedCounter - 1] != null)
            {
                bigWinName = internalRound.Groups[internalRound.RespinStartedCounter - 1].WinName;
            }

            // Display is awaited first, then the turbo-win updater and prepurchase turbo popup
            // run, then the trigger step.
            return new Pulse.Actions.SequenceAction(
                new ReelEngine.Actions.Infra.LazyAction(() => new ReelEngine.Actions.AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new ReelEngine.Actions.Infra.LazyAction(() =>
                this._slotSession.GameId == "10100" ?
                    new Pulse.Actions.Interval.EmptyIntervalAction(0) :
                    new ReelEngine.Actions.AwaitableAction(_universalTriggerHandler.HandleTrigger(
                                            _gameStateMachine.CurrentResponse.IsFreeSpins ||
                                            _gameStateMachine.CurrentResponse.IsScatter ||
                                            _gameStateMachine.CurrentResponse.IsBonus ? Features.Triggers.Services.Trigger.FreeSpinsBigWin : Features.Triggers.Services.Trigger.BigWin,
                                            new System.Collections.Generic.Dictionary<string, object>
                                            {
                                                { "big_win_name", GetTrigger(bigWinName) }
                                            })
                            ))
            );
        }
    }
}
