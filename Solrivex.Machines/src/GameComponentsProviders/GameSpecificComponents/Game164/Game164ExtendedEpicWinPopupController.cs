/*
 * Gates and sequences the game 164 big-win popup on top of the extended epic-win controller. The
 * hooks append a lazily built popup action to the state machine's ShortWinLines and Animation
 * enter actions, so each popup is built from whichever spin response is current when that state
 * runs. Both builders apply the same gating: the controller is required, a feature group matches
 * or a free-spin round is under way, and respins can optionally be skipped. They then display the
 * view, run the turbo win steps and fire a big-win trigger. They split on the free-spin event:
 * BuildShortPopupAction declines when the current event is "added", and BuildAcceleratePopupAction
 * proceeds only on "added".
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.Actions;
using Pulse; 
using Pulse.Actions; 
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using IAction = System.Action;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164ExtendedEpicWinPopupController : ExtendedEpicWinPopupController
    {
        /// <summary>
        /// When true, respins whose counter is still below their group count get no popup. The base
        /// constructor is given false, so this class applies the flag itself in both builders.
        /// </summary>
        private readonly bool _ignoreOnStartRespins;

        public Game164ExtendedEpicWinPopupController(
            EpicWinPopupView view, 
            ServiceContainer container, 
            EpicWinConfiguration configuration, 
            ITriggerHandler rateUsHandler, 
            bool stopBackgroundSound,
            bool startAfterShortWinLines = false,
            List<string> featureGroups = null,
            bool ignoreOnStartRespins = false) 
            : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines, featureGroups, false)
        {
            _ignoreOnStartRespins = ignoreOnStartRespins;
        }

        /// <summary>
        /// base.InitSubscriptions is not called, so this override installs only these three
        /// StoppingOnEntering hooks and the two wrapped enter actions. It wraps whatever enter
        /// action is assigned at the moment it runs.
        /// </summary>
        protected override void InitSubscriptions()
        {
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
            _gameStateMachine.EndBonus.Exited += StoppingOnEntering;
            _gameStateMachine.EndScatter.Exited += StoppingOnEntering;

            // The existing enter action runs first, and a 30-unit empty interval replaces it when
            // it is null. LazyAction defers BuildShortPopupAction until the sequence reaches it,
            // so CurrentResponse is read then, not at subscription time.
            var enterActionStop = _gameStateMachine.ShortWinLines.EnterAction;
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                enterActionStop ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildShortPopupAction(_gameStateMachine.CurrentResponse))
            );

            // Same wrapping for the Animation state, this time calling the base BuildPopupAction.
            var enterAction = _gameStateMachine.Animation.EnterAction;
            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                enterAction ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse))
            );
        }

        public override AbstractAction BuildShortPopupAction(ISpinResponse response)
        {
            // A current free-spin event of "added" is left to BuildAcceleratePopupAction, which
            // proceeds only in that case.
            if (_gameStateMachine.CurrentResponse != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
                return new EmptyIntervalAction(0);

            if (response == null || !_isEpicWinPopupControllerRequired)
                return new EmptyIntervalAction(0);

            // Skips unless some special-symbol group type is listed in _featureGroups, or the spin
            // is a free spin whose event is not "started". For example, a base-game spin with no
            // matching group is skipped, while a free spin past its start still shows the popup
            // without any group.
            if ((response.SpecialSymbolGroups == null
                || _featureGroups == null
                || !response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type)))
                && (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started"))
            {
                return new EmptyIntervalAction(0);
            }

            // ignore when respin + fix
            if (response.AdditionalData is InternalRespinSpecGroup addData)
            {
                // With the flag set, respins still in progress are skipped. RespinCounter 1
                // against 3 groups returns an empty action, while 3 against 3 falls through to the
                // popup.
                if (addData.RespinCounter < addData.Groups.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction(0);
                }
            }

            // The win name is captured here, and the trigger reads it only after the display and
            // turbo steps have finished.
            var winId = response.BigWinName;
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    // The game id "10100" still gets the popup display but no trigger.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }

                    // Free spins, scatter or bonus on the current response select FreeSpinsBigWin,
                    // and any other spin sends BigWin. Both carry the mapped win name under
                    // "big_win_name".
                    var isFreeScatterBonus =
                        _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                    var isBonusBonus = _gameStateMachine.CurrentResponse.IsBonus;
                    var isBonusBonusOrFreeScatter = isFreeScatterBonus || isBonusBonus;
                    return new AwaitableAction(_universalTriggerHandler.HandleTrigger(
                        isBonusBonusOrFreeScatter ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                        new Dictionary<string, object>
                        {
                            { "big_win_name", GetTrigger(winId) }
                        }));
                })
            );
        }

        public AbstractAction BuildAcceleratePopupAction(ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired)
                return new EmptyIntervalAction(0);

            if ((response.SpecialSymbolGroups == null
                 || _featureGroups == null
                 || !response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type)))
                && (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started"))
            {
                return new EmptyIntervalAction(0);
            }

            // ignore when respin + fix
            if (response.AdditionalData is InternalRespinSpecGroup addData)
            {
                if (addData.RespinCounter < addData.Groups.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction(0);
                }
            }

            // Unlike BuildShortPopupAction, this path continues only when the current free-spin
            // event is "added". A null FreeSpinsInfo also yields an empty action.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added")
                return new EmptyIntervalAction(0);

            var winId = response.BigWinName;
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

                    var isFreeScatterBonus =
                        _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                    var isBonusBonus = _gameStateMachine.CurrentResponse.IsBonus;
                    var isBonusBonusOrFreeScatter = isFreeScatterBonus || isBonusBonus;
                    return new AwaitableAction(_universalTriggerHandler.HandleTrigger(
                        isBonusBonusOrFreeScatter ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                        new Dictionary<string, object>
                        {
                            { "big_win_name", GetTrigger(winId) }
                        }));
                })
            );
        }
    }
}
