/*
 * Computes ways-based wins, routing spin, collapse and respin callbacks through one helper. That
 * helper updates the expected balance, reads any jackpot, runs a win function and stores the
 * result as the current total win. _initialResponse remembers the last completed response so its
 * TotalWin is not credited twice. Collapse wins are scaled by a cascade multiplier and accumulated
 * per spin, and respin wins are summed without touching the balance.
 */
using Solrivex.Machines.Slots.Cheat.Calculators.CalculationServices;
using Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.Cheat.Calculators.SpecificCalculators
{
    public class WaysSlotCalculator : AbstractSlotCalculator
    {
        /// <summary>
        /// Last response handled by a spin or respin completion, compared by reference to decide
        /// whether TotalWin is credited again.
        /// </summary>
        private ISpinResponse _initialResponse;
        /// <summary>
        /// Sum of multiplied cascade wins within one spin, copied to _currentCollapseResult for
        /// display.
        /// </summary>
        private double _currentCollapseWin = 0;

        public WaysSlotCalculator(ServiceContainer container)
            : base(container)
        {
            RegisterWinLineCalculationService(new WayLinesCalculator());
        }

        public override void OnSpinRequest()
        {
            base.OnSpinRequest();
            // Collapse totals restart at zero after the base has reset its respin and jackpot
            // totals.
            _currentCollapseWin = 0;
            _currentCollapseResult = 0;
        }

        public override void OnCollapse()
        {
            // Collapses leave _initialResponse as it is.
            OnWaitAccelerationComplete(CalculateCollapseWin);
        }

        public override void OnSpinRequestCompleted()
        {
            OnWaitAccelerationComplete(GetWin);
            // Recorded after the calculation, so the comparison inside used the previous response.
            _initialResponse = GameStateMachine.CurrentResponse;
        }

        private void ProcessJackpotWins(ISpinResponse currentResponse)
        {
            // Same jackpot rule as the line calculator: the configured amount for the bet and
            // symbol plus the accumulated value, with any failure swallowed.
            try
            {
                if (currentResponse?.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "JackPotWin") || !(currentResponse.AdditionalData is InternalJackpotsSpecGroup jakpotGroup)) return;

                var jp = currentResponse.SpecialSymbolGroups.First(arg => arg.Type == "JackPotWin");

                var totalBet = SlotSession.CurrentBet.Bet;
                var jackpotConfig = SlotSession.MachinesInfo.ConfiguredBets["DividedProgressiveCollector"]["configuredBets"];

                var jackpotWin = jakpotGroup.JackPotValues[jp.SymbolId.GetValueOrDefault()];

                if (!jackpotConfig.ContainsKey(totalBet)) return;

                var jackpots = jackpotConfig[totalBet];

                var jackpotBonus = jackpots[jp.SymbolId.GetValueOrDefault()] + jackpotWin;
                isJackpotWin = true;
                _totalJackpotWin = jackpotBonus;
                IsDirty = true;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// The balance is updated from the old baseline before the real balance replaces that
        /// baseline at the end.
        /// </summary>
        private void OnWaitAccelerationComplete(Func<double> calculateWin, bool ignoreBalanceUpdate = false)
        {
            IsDirty = true;
            if (GameStateMachine.CurrentResponse == null) return;
            // Skipped when the response was already credited, or when the caller asks to ignore
            // balance changes, as respins do.
            if (_initialResponse != GameStateMachine.CurrentResponse && !ignoreBalanceUpdate)
            {
                _currentUserBalance = _lastUserBalance + GameStateMachine.CurrentResponse.TotalWin;
            }

            ProcessJackpotWins(GameStateMachine.CurrentResponse);

            // calculateWin is GetWin for spins and respins and CalculateCollapseWin for collapses.
            var win = calculateWin();
            _currentTotalWin = win;
            _lastUserBalance = _userInfoHolder.User.Balance;
        }

        protected virtual double CalculateCollapseWin()
        {
            InternalCollapsingSpecGroup specGroup = GameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            // CurrentRound supplies the cap on the cascade multiplier; with no round, the raw win
            // is returned and not accumulated.
            var round = specGroup.CurrentRound;
            var winAmount = GetWin();

            if (round == null)
                return winAmount;

            // First cascade counts as 1
            var mult = specGroup.CollapsingCounter + 1;
            // Current multiplier cannot exceed round multiplier
            if (mult > round.Multiplier)
                mult = round.Multiplier;

            // Example: counter 2 gives 3, and a round multiplier of 2 caps it at 2, so a win of 10
            // becomes 20. Math.Max keeps the factor at least 1.
            winAmount = winAmount * Math.Max(mult, 1);
            _currentCollapseWin += winAmount;
            _currentCollapseResult = _currentCollapseWin;
            isCollapsed = true;
            return winAmount;
        }

        /// <summary>
        /// Virtual so a subclass can replace the whole base win; collapses call it too before
        /// multiplying.
        /// </summary>
        protected virtual double GetWin()
        {
            double win = 0;
            var currentSpinResponse = GameStateMachine.CurrentResponse;

            if (currentSpinResponse == null)
                return win;

            foreach (Line winLine in currentSpinResponse.WinLines)
            {
                double lineWin = 0;
                foreach (IWinLineCalculator winLineCalculator in _winLineCalculationService)
                {
                    lineWin = winLineCalculator.CalculateWinLine(lineWin, SlotSession, winLine);
                }
                win += lineWin;
            }

            foreach (ICalculationService dwService in _calculationServices)
            {
                win = dwService.ProcessResponse(win, currentSpinResponse);
            }

            return win;
        }

        public override void OnRespinRequestCompleted()
        {
            // The win before the first respin is added once, then each respin's own win after
            // recalculation.
            if (!isRespin)
                _totalRespinResult += _currentTotalWin;

            // Passing true leaves the expected balance alone for respins; only the total respin
            // win grows.
            OnWaitAccelerationComplete(GetWin, true);
            _initialResponse = GameStateMachine.CurrentResponse;
            isRespin = true;
            // Example: a triggering win of 4 and a respin win of 6 give 10.
            _totalRespinResult += _currentTotalWin;
        }
    }
}
