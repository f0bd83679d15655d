/*
 * Decides on entry to Stopping, and again when EndBonus exits, whether a big win popup applies to
 * the current response. It then appends lazily built popup sequences to the ShortWinLines and
 * Animation enter actions. The short-win variant handles responses with matching feature groups or
 * free spins past their start. The regular variant handles every other response, so the two never
 * show the popup for the same response. Both can skip respins that are still working through their
 * groups. Both end by sending a big win trigger.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Flows;
using Solrivex.Features;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    public class Game128EpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// When true, both popup builders return an empty action while an InternalRespinSpecGroup
        /// counter is below its group count.
        /// </summary>
        private readonly bool _ignoreOnStartRespins;
        public Game128EpicWinPopupController(
            EpicWinPopupView view,
            ServiceContainer container,
            EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler,
            bool stopBackgroundSound,
            bool startAfterShortWinLines = false,
            List<string> featureGroups = null,
            bool ignoreOnStartRespins = false) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines, featureGroups)
        {
            _ignoreOnStartRespins = ignoreOnStartRespins;
        }

        protected override void InitSubscriptions()
        {
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
            _gameStateMachine.EndBonus.Exited += StoppingOnEntering;

            // The existing enter action is kept; when there is none, an EmptyIntervalAction(30)
            // takes its place before the popup.
            var shortWinLinesEnterActions = _gameStateMachine.ShortWinLines.EnterAction;

            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                shortWinLinesEnterActions ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildShortPopupAction(_gameStateMachine.CurrentResponse))
            );
            
            var winLinesEnterActions = _gameStateMachine.Animation.EnterAction;

            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                winLinesEnterActions ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse))
            );
        }

        /// <summary>
        /// The popup requires a non-empty big win name and a configured step for it. For game ids
        /// outside 48, 53, 58, 61, 88 and 91, active fast spins block it unless the
        /// "features.newFastSpinLogic.Enabled" property is true.
        /// </summary>
        protected override void StoppingOnEntering()
        {
            string bigWinName = _gameStateMachine.CurrentResponse.BigWinName;
            bool newFsLogicEnabled = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);

            _isEpicWinPopupControllerRequired =
                !string.IsNullOrEmpty(bigWinName)
                && _configuration.Steps.Any(s => s.WinName == BigWinName)
                && (!(_slotSession.GameId != "48"
                     && _slotSession.GameId != "53"
                     && _slotSession.GameId != "58"
                     && _slotSession.GameId != "61"
                     && _slotSession.GameId != "88"
                     && _slotSession.GameId != "91"
                     && _fastSpinsProvider.IsFastSpinsActive) || newFsLogicEnabled);
        }

        protected AbstractAction BuildShortPopupAction(ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired)
                return new EmptyIntervalAction(0);
            // Exits unless the response has a matching feature group type, or it is a free spin
            // whose event is not "started"; this is the reverse of the check in BuildPopupAction.
            if (!(response.SpecialSymbolGroups != null && _featureGroups != null && response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type))) &&
                (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started"))
            {
                return new EmptyIntervalAction(0);
            }

            if (response.AdditionalData is InternalRespinSpecGroup internalRespin)
            {
                // With counter 1 and three groups the popup is skipped; once the counter reaches 3
                // it is shown.
                if (internalRespin.RespinCounter < internalRespin.Groups.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction(0);
                }
            }

            // The name is taken from the response passed in, before the sequence runs.
            string bigWinName = response.BigWinName;
            
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    // For game id "10100" the popup is still displayed, but no trigger is sent.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    
                    bool isFree = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                    bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;

                    // Free spins, scatter and bonus responses send FreeSpinsBigWin; any other
                    // response sends BigWin.
                    return new AwaitableAction(_universalTriggerHandler.HandleTrigger(
                        (isFree || isBonus) ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                        new Dictionary<string, object>()
                        {
                            { "big_win_name", GetTrigger(bigWinName)}
                        }));
                })
            );
        }
        
        /// <summary>
        /// Builds the regular popup sequence for responses the short-win variant skips: the view
        /// display, turbo win updates, the prepurchase turbo popup and the big win trigger.
        /// </summary>
        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired)
                return new EmptyIntervalAction(0);

            // Popup will be displayed only on first part of FS respins
            if ((response.SpecialSymbolGroups != null && _featureGroups != null && response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type))) ||
                (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started"))
            {
                return new EmptyIntervalAction(0);
            }

            if (response.AdditionalData is InternalRespinSpecGroup internalRespin)
            {
                if (internalRespin.RespinCounter < internalRespin.Groups.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction(0);
                }
            }

            string bigWinName = response.BigWinName;
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() =>
                {
                    // As in the short-win variant, game "10100" gets no trigger.
                    if (_slotSession.GameId == "10100")
                    {
                        return new EmptyIntervalAction(0);
                    }
                    
                    bool isFree = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                    bool isBonus = _gameStateMachine.CurrentResponse.IsBonus;

                    // Free spin and scatter responses, like bonus responses, send FreeSpinsBigWin;
                    // all others send BigWin.
                    return new AwaitableAction(_universalTriggerHandler.HandleTrigger(
                        (isFree || isBonus) ? Trigger.FreeSpinsBigWin : Trigger.BigWin,
                        new Dictionary<string, object>()
                        {
                            { "big_win_name", GetTrigger(bigWinName)}
                        }));
                })
            );
        }
    }
}
