/*
 * Recomputes a line win from the line symbol's pay table when "SpreadingWild" symbols are
 * configured, replacing the incoming win instead of adding to it.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using Symbol = ReelEngine.NetAPI.Symbol;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator
{
    internal class SpreadingWildWinLineCalculator : IWinLineCalculator
    {
        public double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
        {
            var response = slotSession.StateMachine.CurrentResponse;
            var symbols = CheatCalculationExtensions.GetSymbolsFromOriginalResponse(slotSession.MachinesInfo.OriginalResponse, "SpreadingWild");

            var currentStatin = CheatCalculationExtensions.RotateArray(response.ViewReels).SelectMany(arg => arg).Select(arg => arg > 100 ? arg / 100 : arg).ToList();

            // With no SpreadingWild symbols, the incoming win is returned unchanged.
            if (symbols == null || symbols.Count == 0) return win;

            var increaseLength = 0;
            var switchWith = -1;
            foreach (var index in winLine.IconsIndexes)
            {
                var symbolId = currentStatin.ElementAtOrDefault(index);

                var symbol = symbols.FirstOrDefault(arg => arg.Id == symbolId);
                if (symbol != null)
                {
                    // The last matching symbol on the line sets switchWith, while increaseLength
                    // stays 0.
                    if (symbol.FeatureParametrs.SwitchSymbol != null)
                    {
                        increaseLength += 0;
                        switchWith = symbol.FeatureParametrs.SwitchSymbol.Value;
                    }
                }
            }

            // After this check, switchWith always equals the line's own SymbolId, so the line
            // symbol's gains are used.
            if (switchWith != winLine.SymbolId)
            {
                increaseLength = 0;
                switchWith = winLine.SymbolId;
            }

            var sym = slotSession.MachinesInfo.Symbols.FirstOrDefault(s => s.Id == switchWith);

            // A symbol missing from the machine info returns the incoming win.
            if (sym == null) return win;

            // The gain index is the icon count minus 1, capped at the last gain. For example, 4
            // icons and 3 gains use the third gain times the per-line bet.
            var newWin = (slotSession.TotalBet / slotSession.CurrentLine) *
                         sym.Gains[Math.Min(winLine.IconsIndexes.Count + increaseLength - 1, sym.Gains.Count - 1)];

            return newWin;
        }
    }
}
