/*
 * Shows the big-win popup once per spin cycle and then raises a big-win trigger. When the popup
 * starts after the short win lines, its action is appended to both the ShortWinLines and
 * EndAnimation enter actions, and the _onceShowed flag lets only the first of those two build a
 * real popup. Entering Accelerate clears the flag for the next spin. Responses carrying multi-spin
 * frame groups get no popup.
 */
using System;
using System.Collections.Generic;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using ReelEngine.NetAPI;

using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    public class Game132EpicWinPopupController : EpicWinPopupController
    {   

        /// <summary>
        /// Normalizes the response's big-win name by removing spaces and lowercasing it, so "Epic
        /// Win" becomes "epicwin".
        /// </summary>
        protected string BigWinName => _gameStateMachine.CurrentResponse.BigWinName.Replace(" ", string.Empty).ToLower();
        /// <summary>
        /// Set when a popup action is built and cleared when Accelerate is entered, so
        /// ShortWinLines and EndAnimation together produce at most one popup per spin.
        /// </summary>
        private bool _onceShowed = false;

        public Game132EpicWinPopupController(Game132EpicWinPopupView view, ServiceContainer container, EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound, bool startAfterShortWinLines = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines)
        {
        }

        /// <summary>
        /// The base InitSubscriptions is not called, so this method sets up only the subscriptions
        /// shown here.
        /// </summary>
        protected override void InitSubscriptions()
        {
            _gameStateMachine.Stopping.Entering        += StoppingOnEntering;
            if (_startAfterShortWinLines)
            {
                var shortWinLinesEnterAction = _gameStateMachine.ShortWinLines.EnterAction;
                // Any existing enter action still runs first, or an empty one if there is none.
                // LazyAction builds the popup only when the step is reached, so it sees the
                // response that is current at that moment rather than at subscription time.
                _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(shortWinLinesEnterAction ?? new EmptyIntervalAction(), new LazyAction(() =>BuildPopupAction(_gameStateMachine.CurrentResponse)));
                var endAnimationEnterAction = _gameStateMachine.EndAnimation.EnterAction;
                _gameStateMachine.EndAnimation.EnterAction= new SequenceAction(endAnimationEnterAction ?? new EmptyIntervalAction(), new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
                var accelerateEnterAction = _gameStateMachine.Accelerate.EnterAction;
                // Resetting in a lazily built action makes the next spin's ShortWinLines or
                // EndAnimation able to show the popup again.
                _gameStateMachine.Accelerate.EnterAction = new SequenceAction(accelerateEnterAction ?? new EmptyIntervalAction(), new LazyAction(() => new FuncIntervalAction(() => _onceShowed = false)));
            }
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            if (response != null && _isEpicWinPopupControllerRequired && !_onceShowed)
            {
                var frameData = response.AdditionalData as InternalMultiSpinGroup;
                // Multi-spin responses with at least one frame group get an empty action, and the
                // flag stays unset.
                if (frameData != null && frameData.Groups != null && frameData.Groups.Count > 0)
                    return new EmptyIntervalAction(0);
                var winValue = response.BigWinName;
                // The flag is set at build time, before the sequence runs, so a second build in
                // the same spin returns an empty action even while this popup is still playing.
                _onceShowed = true;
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
                        // These flags come from the current response when the trigger step runs,
                        // while winValue was taken from the response passed in at build time. Free
                        // spins, scatter or bonus choose FreeSpinsBigWin; otherwise BigWin is
                        // used.
                        var isFreeSpins = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                        var isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                        var isFreeSpinsOrBonus = isFreeSpins || isBonus;
                        
                        return new AwaitableAction(_universalTriggerHandler.HandleTrigger(
                            isFreeSpinsOrBonus
                                ? Trigger.FreeSpinsBigWin
                                : Trigger.BigWin,
                            new Dictionary<string, object>()
                            {
                                {"big_win_name",GetTrigger(winValue)},
                            }));
                    }));

            }
            return new EmptyIntervalAction(0);
        }

    }
}
