/*
 * Decides after each spin whether the epic-win popup should run, and chains it onto the state
 * machine's short-win-lines and animation steps. StoppingOnEntering runs when stopping begins and
 * when a bonus or scatter ends, and stores the decision in _isEpicWinPopupControllerRequired. The
 * two builders read that flag later, when their lazy actions execute. BuildShortPopupAction serves
 * responses with a listed feature group or an ongoing free spin, and BuildPopupAction serves all
 * others, so a given response passes at most one of them. Both show the view, run the turbo-win
 * steps and then fire a big-win trigger.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class ExtendedEpicWinPopupController : EpicWinPopupController
    {
        /// <summary>
        /// When true, both builders skip a response whose respin group has not yet used up its
        /// groups.
        /// </summary>
        private readonly bool _ignoreOnStartRespins;
        
        public ExtendedEpicWinPopupController(EpicWinPopupView view, ServiceContainer container, EpicWinConfiguration configuration,
            ITriggerHandler rateUsHandler, bool stopBackgroundSound, bool startAfterShortWinLines = false, List<string> featureGroups = null, bool ignoreOnStartRespins = false) 
            : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines, featureGroups)
        {
            _ignoreOnStartRespins = ignoreOnStartRespins;
        }
        
        protected override void InitSubscriptions()
        {
            // The same handler also runs on bonus and scatter exits, so the flag is recomputed for
            // the response that is current at each of those points.
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
            _gameStateMachine.EndBonus.Exited += StoppingOnEntering;
            _gameStateMachine.EndScatter.Exited += StoppingOnEntering;
            // Any existing enter action is kept and runs first, and an EmptyIntervalAction(30)
            // takes its place when there is none. LazyAction defers building the popup until the
            // step runs, so it sees the response current then rather than at subscription time.
            var shortWinAction = _gameStateMachine.ShortWinLines.EnterAction;
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(shortWinAction ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildShortPopupAction(_gameStateMachine.CurrentResponse)));
            var action = _gameStateMachine.Animation.EnterAction;
            _gameStateMachine.Animation.EnterAction = new SequenceAction(action ?? new EmptyIntervalAction(30),
                new LazyAction(() => BuildPopupAction(_gameStateMachine.CurrentResponse)));
        }
        
        protected override void StoppingOnEntering()
        {
            var bigWinName = _gameStateMachine.CurrentResponse.BigWinName;
            var trigger = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled");
            // Required when the response names a big win, a configuration step matches BigWinName,
            // and one of these holds: fast spins are inactive, the game id is one of the six
            // listed, or the features.newFastSpinLogic.Enabled client property is true. For
            // example, game "53" with fast spins active still qualifies, while an unlisted game
            // with fast spins active needs the property.
            _isEpicWinPopupControllerRequired = !string.IsNullOrEmpty(bigWinName) &&
                _configuration.Steps.Any(s => s.WinName == BigWinName) && (!(_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _slotSession.GameId != "91" && _fastSpinsProvider.IsFastSpinsActive) || trigger);
        }
        
        public virtual AbstractAction BuildShortPopupAction(ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired)
                return new EmptyIntervalAction();
                
            // Passes only responses carrying a group whose type is in _featureGroups, or free
            // spins past their "started" event. FreeSpinsInfo is read only when IsFreeSpins holds.
            if (!((response.SpecialSymbolGroups != null && _featureGroups != null &&
                 response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type))) ||
                 (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")))
            {
                return new EmptyIntervalAction();
            }

            if (response.AdditionalData is InternalRespinSpecGroup internalRespinSpecGroup)
            {

                // While respins remain and _ignoreOnStartRespins is set, the popup is held back;
                // for example, RespinCounter 1 with 3 groups is skipped, while counter 3 plays.
                if (internalRespinSpecGroup.RespinCounter < internalRespinSpecGroup.Groups.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction();
                }
            }

            // The name is captured now, while the bonus-round check below reads the state
            // machine's response only when the last action runs.
            var bigWinName = response.BigWinName;
            return new SequenceAction(
                new LazyAction(() => new AwaitableAction(View.Display())),
                GetTurboWinUpdater(),
                GetPrepurchaseTurboWinPopup(),
                new LazyAction(() => 
                {
                    // Game "10100" shows the popup but fires no big-win trigger.
                    if (_slotSession.GameId == "10100")
                        return new EmptyIntervalAction();
                        
                    var isFreeBonus = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                    var isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                    // Free spins, scatter and bonus responses fire FreeSpinsBigWin; every other
                    // response fires BigWin.
                    var isBonusRound = isFreeBonus || isBonus;
                    return new AwaitableAction(_universalTriggerHandler
                        .HandleTrigger(isBonusRound ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object>()
                        {
                            ["big_win_name"] = GetTrigger(bigWinName)
                        }));
                }));
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            if (response == null || !_isEpicWinPopupControllerRequired)
                return new EmptyIntervalAction();
                
            // This filter is the exact inverse of the short-popup filter: feature-group responses
            // and ongoing free-spin responses are left to BuildShortPopupAction.
            if ((response.SpecialSymbolGroups != null && _featureGroups != null &&
                 response.SpecialSymbolGroups.Any(g => _featureGroups.Contains(g.Type))) ||
                (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started"))
            {
                return new EmptyIntervalAction();
            }
            
            if (response.AdditionalData is InternalRespinSpecGroup internalRespinSpecGroup)
            {

                if (internalRespinSpecGroup.RespinCounter < internalRespinSpecGroup.Groups.Count && _ignoreOnStartRespins)
                {
                    return new EmptyIntervalAction();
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
                        return new EmptyIntervalAction();
                        
                    var isFreeBonus = _gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.IsScatter;
                    var isBonus = _gameStateMachine.CurrentResponse.IsBonus;
                    var isBonusRound = isFreeBonus || isBonus;
                    return new AwaitableAction(_universalTriggerHandler
                        .HandleTrigger(isBonusRound ? Trigger.FreeSpinsBigWin : Trigger.BigWin, new Dictionary<string, object>()
                        {
                            ["big_win_name"] = GetTrigger(bigWinName)
                        }));
                }));
        }
    }
}
