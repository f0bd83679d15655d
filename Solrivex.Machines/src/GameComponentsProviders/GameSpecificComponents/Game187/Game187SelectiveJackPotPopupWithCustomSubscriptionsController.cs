/*
 * Builds the jackpot popup as one sequence of actions from a spin response. When there is no
 * jackpot group with positions, or fast spins skip the popup, an empty action comes back.
 * Otherwise the sequence fades the reels, plays the jackpot win line, takes the jackpot off the
 * remaining feature win and removes the configured win position types, shows the base popup,
 * clears the fade, and adds the jackpot to the total win display.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Pulse;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    internal class Game187SelectiveJackpotPopupWithCustomSubscriptionsController : SelectiveJackpotPopupWithCustomSubscriptionsController
    {
        private ITotalWinController _totalWinController;
        /// <summary>
        /// Fetched from the container on first use and then cached.
        /// </summary>
        private ITotalWinController TotalWinController => _totalWinController ??= _container.GetService<ITotalWinControllerProvider>().Controller;
        /// <summary>
        /// Taken from the container once, in the constructor.
        /// </summary>
        private readonly IFeatureWinHolder _featureWinHolder;

        public Game187SelectiveJackpotPopupWithCustomSubscriptionsController(SelectiveJackpotPopupWithCustomSubscriptionsView view,
            ServiceContainer container, bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, 
            bool updateJackpotAtClose, List<string> winPositionsToRemove = null, List<string> shortWinLineGroups = null, bool animateWinLines = true) : base(view, container, 
                stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, winPositionsToRemove, shortWinLineGroups, animateWinLines)
        {
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
        }

        /// <summary>
        /// Subscribes to nothing, so this controller works only through BuildPopupAction.
        /// </summary>
        protected override void InitSubscriptions() { }

        public override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var symbol = GetJackpotGroup(response);
            // No jackpot group, null positions or an empty position list gives an empty action.
            if(symbol == null || symbol.Positions == null || symbol.Positions.Count == 0)
            {
                return new EmptyIntervalAction();
            }

            var newFastSpinLogic = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);
            // The popup is skipped when fast spins are active, the new fast-spin logic flag is
            // off, and auto spins or free spins are running; the listed game ids never skip.
            if (_slotSession.GameId != "48" &&
                _slotSession.GameId != "53" &&
                _slotSession.GameId != "58" &&
                _slotSession.GameId != "61" &&
                _slotSession.GameId != "88" &&
                _fastSpinsProvider.IsFastSpinsActive && !newFastSpinLogic
                && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
            {
                return new EmptyIntervalAction();
            }

            if (_animateWinLines)
            {
                // Loads a single special line for the jackpot positions, with null positions
                // turned into 0; PreviousSymbolId must have a value.
                _winLineActionProvider.Update(_regularSpinSoundModel, new List<Line>(),
                    response.ViewReels, 
                    new List<ReelWinPostion>
                    {
                        new ReelWinPostion
                        {  
                            Positions = symbol.Positions.Select(p => p ?? 0).ToList(),
                            SymbolId = symbol.PreviousSymbolId.Value,
                            Type = symbol.Type
                        }
                    }, 
                    null, _config.RegularSpinConfig);
            }
            
            // Order matters: the win line plays under the fade, and the win bookkeeping runs
            // before the popup shows.
            var sequence = new SequenceAction(
                (new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true))), //enable fade
                (_animateWinLines && _winLineActionProvider.SpecialLineAction != null ? _winLineActionProvider.SpecialLineAction : new EmptyIntervalAction()), // win line animation
                (new FuncIntervalAction(() =>
                {
                    // TotalJackPotWin must have a value; the same amount is later added to the
                    // total win.
                    _featureWinHolder.ReduceRemainingFeatureWin(symbol.TotalJackPotWin.Value);

                    if (_winPositionsToRemove != null && _winPositionsToRemove.Any())
                    {
                        foreach (var type in _winPositionsToRemove)
                        {
                            // The matches are copied with ToList first, so removing them does not
                            // change the collection being enumerated.
                            var winPositions = _gameStateMachine.CurrentResponse.WinPositions
                                .Where(p => p.Type == type).ToList();

                            foreach (var position in winPositions)
                            {
                                _gameStateMachine.CurrentResponse.WinPositions.Remove(position);
                            }
                        }
                    }
                })), //remove win positions
                BuildBasePopupAction(response), //popup
                (new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false))), //disable fade
                (new FuncIntervalAction(() => TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, symbol.TotalJackPotWin.Value, 600))) //add total win
                );
                
            return sequence;
        }
    }
}
