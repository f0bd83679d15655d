/*
 * Computes line-based wins for the current response. Each win line goes through the registered
 * line calculators in order, the line sum goes through the calculation services, and lines from
 * modular sub-reel states are added last. Spin completion sets the expected balance from the
 * response's TotalWin and records a configured jackpot; collapses reuse that path and set the
 * collapse flag. Respins add each recalculated win both to a running respin total and directly to
 * the expected balance. Completed spins and respins then take the real user balance as the next
 * baseline.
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
    public class LinesSlotCalculator : AbstractSlotCalculator
    {
        public LinesSlotCalculator(ServiceContainer container)
            : base(container)
        {
            // Registered in the constructor, so it is the first line calculator, and later
            // registrations chain onto its per-line value.
            RegisterWinLineCalculationService(new WinLinesCalculator());
        }

        public override void OnCollapse()
        {
            // A collapse is handled as a fresh spin completion against the current response.
            OnSpinRequestCompleted();
            isCollapsed = true;
        }

        public override void OnRespinRequestCompleted()
        {
            IsDirty = true;
            // The triggering win is added before the first respin's recalculation, then each new win
            // after, so the respin total covers both the triggering win and each respin.
            if (!isRespin)
                _totalRespinResult += _currentTotalWin;
            WinCalculation();
            isRespin = true;
            // Example: a triggering win of 5 and a respin win of 3 give 8; a second respin winning
            // 2 makes 10.
            _totalRespinResult += _currentTotalWin;
            // Unlike spin completion, the respin win is added to the running expected balance
            // instead of being computed from the baseline plus TotalWin.
            _currentUserBalance += _currentTotalWin;
            _lastUserBalance = _userInfoHolder.User.Balance;
        }

        public override void OnSpinRequestCompleted()
        {
            IsDirty = true;
            var currentResponse = GameStateMachine.CurrentResponse;

            // IsDirty is already set, so an empty response still refreshes the QA readout.
            if (currentResponse == null) return;

            // Ignore internal respins. We consider them respins, but we still have to update the actual spin
            if (currentResponse.AdditionalData is InternalRespinSpecGroup)
                return;

            //Calculate jackpot
            ProcessJackpotWins(currentResponse);

            // The expected balance is the baseline plus the server-reported TotalWin; the locally
            // computed win only feeds _currentTotalWin.
            _currentUserBalance = _lastUserBalance + currentResponse.TotalWin;
            WinCalculation();
            // The real balance becomes the baseline for the next spin or bonus.
            _lastUserBalance = _userInfoHolder.User.Balance;
        }

        private void ProcessJackpotWins(ISpinResponse currentResponse)
        {
            try
            {
                // Requires both a "JackPotWin" special group and jackpot spec data; otherwise the
                // jackpot state reset in OnSpinRequest is left as it is.
                if (currentResponse?.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(arg => arg.Type == "JackPotWin") ||
                    !(currentResponse.AdditionalData is InternalJackpotsSpecGroup jakpotGroup)) return;

                var jp = currentResponse.SpecialSymbolGroups.First(arg => arg.Type == "JackPotWin");

                var totalBet = SlotSession.CurrentBet.Bet;
                // Configured jackpot amounts per bet, read under fixed keys; a missing key throws
                // and is swallowed below.
                var jackpotConfig = SlotSession.MachinesInfo.ConfiguredBets["DividedProgressiveCollector"]["configuredBets"];

                // The first JackPotWin group's SymbolId (0 when null) indexes both the accumulated
                // values and the configured list. This lookup runs before the bet check, so a bad
                // index also ends in the catch.
                var jackpotWin = jakpotGroup.JackPotValues[jp.SymbolId.GetValueOrDefault()];

                if (!jackpotConfig.ContainsKey(totalBet)) return;

                var jackpots = jackpotConfig[totalBet];

                // Example: a configured 500 for that slot plus 120 accumulated gives a shown
                // jackpot of 620.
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
        /// Writes only _currentTotalWin; balance handling is left to the callers.
        /// </summary>
        private void WinCalculation()
        {
            var currentSpinResponse = GameStateMachine.CurrentResponse;

            if (currentSpinResponse == null)
                return;

            double win = 0;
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
                // Services see only the main reel's line total; module lines are added after they
                // run.
                win = dwService.ProcessResponse(win, currentSpinResponse);
            }

            win = HandleModularSpinResponse(currentSpinResponse, win);

            _currentTotalWin = win;
        }

        /// <summary>
        /// Non-modular responses pass through unchanged, and module states with no value or no
        /// lines are skipped.
        /// </summary>
        private double HandleModularSpinResponse(ISpinResponse spinResponse, double win)
        {
            if (spinResponse is ModularSpinResponse)
            {
                var modularResponse = spinResponse as ModularSpinResponse;

                foreach (var moduleReelState in modularResponse.ModuleReelStates)
                {
                    if(moduleReelState.Value == null || moduleReelState.Value.WinLines == null)
                    { 
                        continue; 
                    }

                    foreach (Line winLine in moduleReelState.Value.WinLines)
                    {

                        double lineWin = 0;
                        foreach (IWinLineCalculator winLineCalculator in _winLineCalculationService)
                        {
                            lineWin = winLineCalculator.CalculateWinLine(lineWin, SlotSession, winLine);
                        }
                        win += lineWin;
                    }
                }
            }

            return win;
        }
    }
}
