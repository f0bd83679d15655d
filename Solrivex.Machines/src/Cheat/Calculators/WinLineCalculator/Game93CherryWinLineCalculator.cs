/*
 * On JackPots spec machines, adds a bonus to lines of the cherry symbol. The cherry is the first
 * symbol whose feature names include "Cherry" and that has TypeGains.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;

internal class Game93CherryWinLineCalculator : IWinLineCalculator
{
    public double CalculateWinLine(double win, SlotSession slotSession, Line winLine)
    {
        if (slotSession.MachinesInfo.OriginalResponse is not MachineInfoDTO<JackPotsSpecGroupDTO> info) return win;
        var cherrySymbol = info.Symbols.FirstOrDefault(arg =>
            arg.FeatureParametrs?.FeaturesNames != null && arg.TypeGains != null && arg.FeatureParametrs.FeaturesNames.Contains("Cherry"));
        if (cherrySymbol is { Id: not null } && cherrySymbol.Id == winLine.SymbolId)
        {
            // For example, TotalBet 50 over 10 lines with three icons and TypeGains[2] equal to 2
            // adds 10. A null gain counts as 1.
            var typeGain = cherrySymbol.TypeGains[winLine.IconsIndexes.Count - 1] ?? 1;
            win += slotSession.TotalBet / slotSession.CurrentLine * typeGain;
        }

        return win;
    }
}
