/*
 * Multiplies a line win by the first TypeGains value of each JackPots-filtered symbol found at the
 * line's positions. The icon indexes address the view reels after transposing and flattening.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;

public class Game45MultiplierWinLineCalculator : IWinLineCalculator
{
    public double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
    {
        var currentResponse = slotSession.StateMachine.CurrentResponse;
        var symbols = CheatCalculationExtensions.GetSymbolsFromOriginalResponse(slotSession.MachinesInfo.OriginalResponse, "JackPots");
        // Ids above 100 are reduced by integer division, for example 305 becomes 3, while 100
        // stays 100.
        var winSymbols = currentResponse.ViewReels.RotateArray().SelectMany(arg => arg).Select(arg => arg > 100 ? arg / 100 : arg).ToList();
        if (symbols == null) return win;

        foreach (var iconsIndex in winLine.IconsIndexes)
        {
            // An index past the end reads 0, which then matches a symbol only if one has id 0.
            var symbolId = winSymbols.ElementAtOrDefault(iconsIndex);
            var symbol = symbols.FirstOrDefault(arg => arg.Id == symbolId);
            if (symbol != null)
            {
                if (symbol.TypeGains != null)
                {
                    // Applied once per matching icon, so two icons with gain 2 give a factor of 4.
                    // A null first gain multiplies by 1.
                    win *= symbol.TypeGains.FirstOrDefault() ?? 1;
                }
            }
        }

        return win;
    }
}
