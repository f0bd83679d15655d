/*
 * Adds a second popup path, tied to the end of short win lines, alongside the epic win popup, and
 * decides which path handles each spin. InitSubscriptions wraps the enter actions of the
 * EndShortWinLines and Animation states. Each state first runs its existing action and then a
 * popup action built from the response current at that moment. StoppingOnEntering sets the shared
 * _isEpicWinPopupControllerRequired flag, which both builders check first. After the shared
 * checks, a response goes to the short path if it holds a configured feature group or is a free
 * spin past its "started" event, and to the regular path otherwise.
 */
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
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    public class Game175ExtendedEpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// When set, both builders skip the popup while a respin sequence is still running, that
        /// is, while RespinCounter is below the group count.
        /// </summary>
        private readonly bool _ignoreOnStartRespins;

        public Game175ExtendedEpicWinPopupController(EpicWinPopupView view,
            ServiceContainer container,
            EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler,
            bool stopBackgroundSound,
            bool startAfterShortWinLines = false,
            List<string> featureGroups = null,
            bool ignoreOnStartRespins = false) : base(view,
                container,
                configuration,
                rateUsHandler,
                stopBackgroundSound,
                startAfterShortWinLines,
                featureGroups)
        {
            _ignoreOnStartRespins = ignoreOnStartRespins;
        }

        /// <summary>
        /// base.InitSubscriptions is not called here. The flag is recomputed when Stopping is
        /// entered and again when EndBonus or EndScatter exit, so it follows the response in play
        /// after a feature ends.
        /// </summary>
        protected override void InitSubscriptions()
        {
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
            _gameStateMachine.EndBonus.Exited += StoppingOnEntering;
            _gameStateMachine.EndScatter.Exited += StoppingOnEntering;

            // This code relies on the state machine being an ExtendedGameStateMachine in order to
            // reach EndShortWinLines.
            var extendedStateMachine = _gameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            var shortAction = extendedStateMachine.EndShortWinLines.EnterAction;
            // When the state has no enter action, a 30-unit empty interval runs in its place.
            // LazyAction builds the popup only when the state runs, so it sees that spin's
            // response rather than the response present at subscription.
            extendedStateMachine.EndShortWinLines.EnterAction = new SequenceAction(shortAction ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildShortPopupAction(_gameStateMachine.CurrentResponse)));

            // Same wrapping for Animation, which feeds the regular BuildPopupAction path.
            var bigAction = _gameStateMachine.Animation.EnterAction;
            _gameStateMachine.Animation.EnterAction = new SequenceAction(bigAction ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
        }

        protected override void StoppingOnEntering()
        {
            var bigWinName = _gameStateMachine.CurrentResponse.BigWinName;
            var newFastSpinLogic = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);
            // The popup is required only if the spin has a big win name and a configuration step
            // matches BigWinName. In addition, the session must be one of the listed game ids, or
            // fast spins must be off, or the features.newFastSpinLogic.Enabled property must be
            // true (it defaults to false).
            _isEpicWinPopupControllerRequired =
                !string.IsNullOrEmpty(bigWinName) &&
                _configuration.Steps.Any(s => s.WinName == BigWinName) &&
                (_slotSession.GameId == "48" ||
                 _slotSession.GameId == "53" ||
                 _slotSession.GameId == "58" ||
                 _slotSession.GameId == "61" ||
                 _slotSession.GameId == "88" ||
                 _slotSession.GameId == "91" ||
                 !_fastSpinsProvider.IsFastSpinsActive || newFastSpinLogic);
        }

        protected virtual AbstractAction BuildShortPopupAction(ISpinResponse response)
        {
            // Returns an empty action for a null response or a cleared flag. It also returns one
            // when the response has no matching feature group and is not a free spin past
            // "started". Example: a free spin whose event is "started" and that has no feature
            // group is left to BuildPopupAction.
            if (response is null ||
                !_isEpicWinPopupControllerRequired ||
                ((response.SpecialSymbolGroups is null || _featureGroups is null ||
                  !response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type))) &&
                 (!response.IsFreeSpins || response.FreeSpinsInfo!.Event == "started")))
            {
                return new EmptyIntervalAction(0);
            }

            if (response.AdditionalData is InternalRespinSpecGroup internalRespinSpecGroup)
            {
                // Example: with _ignoreOnStartRespins set, RespinCounter 1 with 3 groups skips the
                // popup, while counter 3 lets it through.
                if (internalRespinSpecGroup.RespinCounter < internalRespinSpecGroup.Groups!.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction(0);
                }
            }
            
            // The win name is taken from the response at build time. The free spins, scatter and
            // bonus flags below are read from CurrentResponse only when the last step runs.
            var bigWinName = response.BigWinName;
            // The steps run in order: await the view display, the turbo win updater, the
            // prepurchase turbo win popup, then the trigger.
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    // Session game id "10100" gets the popup without the trigger.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    var isFreeSpins = _gameStateMachine.CurrentResponse.IsFreeSpins ||
                                      _gameStateMachine.CurrentResponse.IsScatter;
                    var isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                    var isBonusOrFreeSpins = isFreeSpins || isBonus;
                    
                    // Free spins, scatter or bonus responses raise FreeSpinsBigWin and all others
                    // raise BigWin, with GetTrigger's result passed as "big_win_name".
                    return new AwaitableAction(
                        _universalTriggerHandler.HandleTrigger(
                        isBonusOrFreeSpins ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                            new Dictionary<string, object> { { "big_win_name", GetTrigger(bigWinName) } }));
                })
            );
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            // This test is the exact complement of the short path's feature group and free spins
            // test, so a response passing the first two checks gets a popup from only one of the
            // two builders.
            if (response is null ||
                !_isEpicWinPopupControllerRequired ||
                (response.SpecialSymbolGroups != null && _featureGroups != null &&
                 response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type))) ||
                (response.IsFreeSpins && response.FreeSpinsInfo!.Event != "started"))
            {
                return new EmptyIntervalAction(0);
            }
            
            // Same respin skip as the short path.
            if (response.AdditionalData is InternalRespinSpecGroup internalRespinSpecGroup)
            {
                if (internalRespinSpecGroup.RespinCounter < internalRespinSpecGroup.Groups!.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction(0);
                }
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
                    var isFreeSpins = _gameStateMachine.CurrentResponse.IsFreeSpins ||
                                      _gameStateMachine.CurrentResponse.IsScatter;
                    var isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                    var isBonusOrFreeSpins = isFreeSpins || isBonus;
                    
                    return new AwaitableAction(
                        _universalTriggerHandler.HandleTrigger(
                            isBonusOrFreeSpins ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                            new Dictionary<string, object> { { "big_win_name", GetTrigger(bigWinName) } })
                    );
                })
            );
        }
    }
}
