/*
 * Helpers that let win calculators read data from a server response held as a plain object. They
 * match it against six generic DTO variants to pull out feature-filtered symbols or win lines, and
 * they turn a list of rows into a list of columns. A response of any other type yields null, so
 * callers must check for that before use.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using Symbol = Solrivex.Network.Api.Slots.Dto.Symbol;

namespace Solrivex.Machines.Slots.Cheat.Calculators
{
    public static class CheatCalculationExtensions
    {
        /// <summary>
        /// A response that matches none of the arms, including null, falls to the discard arm and
        /// returns null rather than throwing. A new spec group type needs its own arm here and in
        /// GetOriginalWinLines.
        /// </summary>
        public static List<Symbol> GetSymbolsFromOriginalResponse(object originalResponse, string symbolFeatureName)
        {
            return originalResponse switch
            {
                MachineInfoDTO<BaseSpecGroupDTO> machineInfoDTO
                    => machineInfoDTO.Symbols.Where(symbol => FilterSymbol(symbol, symbolFeatureName)).ToList(),
                MachineInfoDTO<JackPotsSpecGroupDTO> machineInfoDTO
                    => machineInfoDTO.Symbols.Where(symbol => FilterSymbol(symbol, symbolFeatureName)).ToList(),
                MachineInfoDTO<CollapsingSpecGroupDTO> machineInfoDTO
                    => machineInfoDTO.Symbols.Where(symbol => FilterSymbol(symbol, symbolFeatureName)).ToList(),
                MachineInfoDTO<DefaultSpecGroupDTO> machineInfoDTO
                    => machineInfoDTO.Symbols.Where(symbol => FilterSymbol(symbol, symbolFeatureName)).ToList(),
                MachineInfoDTO<ExtraWinSymbolsSpecGroupDTO> machineInfoDTO
                    => machineInfoDTO.Symbols.Where(symbol => FilterSymbol(symbol, symbolFeatureName)).ToList(),
                MachineInfoDTO<PositionsSpecGroupDTO> machineInfoDTO
                    => machineInfoDTO.Symbols.Where(symbol => FilterSymbol(symbol, symbolFeatureName)).ToList(),
                _
                    => null
            };
        }
        
        private static bool FilterSymbol(Symbol symbol, string featureName)
        {
            // && binds tighter than ||, so a symbol passes in two cases: it has TypeGains and
            // FeaturesNames contains the name, or its single FeatureName equals the name. The
            // second case does not require TypeGains, so a symbol with null TypeGains and
            // FeatureName "JackPots" still passes.
            return symbol.TypeGains != null
                && symbol.FeatureParametrs?.FeaturesNames != null && symbol.FeatureParametrs.FeaturesNames.Contains(featureName)
                    || symbol.FeatureParametrs?.FeatureName == featureName;
        }
        
        /// <summary>
        /// Matches the same six spec group variants as GetSymbolsFromOriginalResponse, but as
        /// MachineStateResponse, and returns that response's WinLines.
        /// </summary>
        public static List<WinLineDTO> GetOriginalWinLines(object originalResponse)
        {
            return originalResponse switch
            {
                MachineStateResponse<BaseSpecGroupDTO> response => response.WinLines,
                MachineStateResponse<JackPotsSpecGroupDTO> response => response.WinLines,
                MachineStateResponse<CollapsingSpecGroupDTO> response => response.WinLines,
                MachineStateResponse<DefaultSpecGroupDTO> response => response.WinLines,
                MachineStateResponse<ExtraWinSymbolsSpecGroupDTO> response => response.WinLines,
                MachineStateResponse<PositionsSpecGroupDTO> response => response.WinLines,
                _
                    => null
            };
        }

        /// <summary>
        /// Transposes a grid, for example [[1,2,3],[4,5,6]] becomes [[1,4],[2,5],[3,6]]. The width
        /// comes from the first row, so an empty input throws, and any row shorter than the first
        /// throws when indexed.
        /// </summary>
        public static List<List<int>> RotateArray(this List<List<int>> input)
        {
            var collectionSize = input[0].Count;
            var list = new List<List<int>>(collectionSize);
            for (var x = 0; x < collectionSize; x++)
            {
                // ToList runs the projection at once. Left deferred, the lambda would read x only
                // after the loop had moved it on.
                list.Add(input.Select(p => p[x]).ToList());
            }

            return list.ToList();
        }
    }
}
