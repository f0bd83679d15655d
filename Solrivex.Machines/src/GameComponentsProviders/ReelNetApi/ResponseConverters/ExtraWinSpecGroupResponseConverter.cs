/*
 * Maps an extra-win symbols spec group DTO to its internal form. Type, positions, symbol and win
 * amounts are copied directly, and WinLines is converted through a new WinLineResponseConverter
 * made on each call.
 */
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    public class ExtraWinSpecGroupResponseConverter : IResponseConverter<ExtraWinSymbolsSpecGroupDTO, InternalExtraWinSymbolsSpecGroup>
    {
        public InternalExtraWinSymbolsSpecGroup ConvertObject(ExtraWinSymbolsSpecGroupDTO obj)
        {
            var converter = new WinLineResponseConverter();
            var extraWinInfo = new InternalExtraWinSymbolsSpecGroup
            {
                Type = obj.Type,
                Positions = obj.Positions,
                SymbolId = obj.SymbolId,
                FeatureWin = obj.FeatureWin,
                WinLines = converter.ConvertObject(obj.WinLines),
                WinBeforeFeature = obj.WinBeforeFeature
            };
            return extraWinInfo;
        }
    }
}
