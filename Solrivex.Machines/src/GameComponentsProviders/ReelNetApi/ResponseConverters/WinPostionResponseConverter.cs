/*
 * Projects win position DTOs into engine ReelWinPostion objects, with the symbol and win amount
 * defaulting to 0 when absent.
 */
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    internal class WinPostionResponseConverter: IResponseConverter<List<WinPositionDTO>, List<ReelWinPostion>>
    {
        public List<ReelWinPostion> ConvertObject(List<WinPositionDTO> obj)
        {
            // No exception handling here, unlike the win line converter: a null list or null
            // Positions throws to the caller.
            return obj.Select(winPosition => new ReelWinPostion
            {
                Positions = winPosition.Positions.Cast<int>().ToList(),
                SymbolId = winPosition.Symbol.GetValueOrDefault(),
                Type = winPosition.Type,
                Win = winPosition.WinDouble.GetValueOrDefault()
            }).ToList();
        }
    }
}
