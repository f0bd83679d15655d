/*
 * During free spins on a JackPots spec machine, replaces a line's win with line bet times the
 * symbol's free-spin gain for the line's icon count. In any other case the incoming win is
 * returned unchanged.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;

public class FreeSpinGainWinLineCalculator : IWinLineCalculator
{
    public double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
    {
        if (slotSession.MachinesInfo.OriginalResponse is MachineInfoDTO<JackPotsSpecGroupDTO> info &&
            slotSession.StateMachine.CurrentResponse.IsFreeSpins)
        {
            // For example, TotalBet 100 over 20 lines gives 5. A three-icon line reads
            // FreeSpinGains[2], so a gain of 4 yields 20.
            var lineBet = slotSession.TotalBet / slotSession.CurrentLine;
            var mult = info?.Symbols?.FirstOrDefault(s => s.Id == winLine.SymbolId)
                ?.FreeSpinGains?[winLine.IconsIndexes.Count - 1];
            var multValue = (double?)mult;
            var totalWin = lineBet * multValue;

            // When the symbol is not found, the incoming win is kept.
            return totalWin ?? win;
        }

        return win;
    }
}
