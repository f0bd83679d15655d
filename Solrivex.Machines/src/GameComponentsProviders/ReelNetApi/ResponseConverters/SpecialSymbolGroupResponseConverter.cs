/*
 * Maps each special-group DTO from the server to an engine SpecialSymbolGroup, one to one and in
 * the same order, copying positions, type, symbol ids and collect count.
 */
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    internal class SpecialSymbolGroupResponseConverter: IResponseConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>>
    {
        public List<SpecialSymbolGroup> ConvertObject(List<DefaultSpecGroupDTO> obj)
        {
            List<SpecialSymbolGroup> specialSymbolGroups = new List<SpecialSymbolGroup>();
            // An empty input gives an empty list; a null input throws, since the list is
            // enumerated without a check.
            foreach (var item in obj)
            {
                // TotalJackPotWin takes TotalwinDouble, falls back to TotalWin, and is null when
                // both are missing. AffectedModules is null when SpreadModules is null, else each
                // module as a string.
                specialSymbolGroups.Add(new SpecialSymbolGroup
                {
                    Positions2d = item.Positions2d,
                    Positions = item.Positions,
                    PositionsWin = item.PositionsWin,
                    PositionsWin2d = item.PositionsWin2d,
                    PreviousPositions = item.PreviousPositions,
                    Type = item.Type,
                    SubType = item.SubType,
                    TotalJackPotWin = item.TotalwinDouble ?? item.TotalWin ?? null,
                    SymbolId = item.SymbolId,
                    PreviousSymbolId = item.PreviousSymbolId,
                    AffectedModules = item.SpreadModules?.Select(s => s.ToString()).ToList(),
                    CollectCount = item.CollectCount
                });
            }
            return specialSymbolGroups;
        }
    }
}
