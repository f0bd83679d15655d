/*
 * Fetches the start state of a modular machine and merges it into one machine description.
 * DoRequest sends a start request and stores each module's machine state in the slot session under
 * its module key. It then builds a symbol and line description for each module with CreateSymbols.
 * Bet, denomination, ante, media, name, id and volatilities are read from the first module the
 * reply yields, and CreateVolatilities turns that module's volatility list into engine records.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volatility = ReelEngine.NetAPI.Volatility;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    /// <summary>
    /// Besides the modular spin replies handled by its base, this class also answers machine info
    /// requests.
    /// </summary>
    internal class StartModularGameResponseProvider<TIn, TOut> : ModularSpinResponseProvider<TIn, TOut>, IResponseProvider<ISlotMachineInfo>
    {
        public StartModularGameResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService) : base(c, slotParams, slotsApiService)
        {
        }

        /// <summary>
        /// Sends a start request and builds one machine description from all modules; bet, ante,
        /// media and game identity come from the first module only.
        /// </summary>
        public async Task<ISlotMachineInfo> DoRequest(bool isFreeSpin = true)
        {
            var request = new StartMachineRequest();
            // The reply maps module key to module info, and the continuation does not capture the
            // caller's synchronization context.
            var moduleInfos = await SlotApiService.Send<ModularMachineInfoDTO<TIn>>(request).ConfigureAwait(false);

            // Saves each module's machine state by module key so later requests can use it.
            SlotSession.QueryTypes = moduleInfos.ToDictionary(i => i.Key, i => i.Value.MachineState);
            // All top-level fields need at least one module: with an empty reply, First throws and
            // FirstOrDefault yields a default pair.
            var modularSlotMachineInfo = new ModularSlotMachineInfo
            {
                ModulesInfo = moduleInfos.ToDictionary(k => k.Key, m =>
                {
                    // Lines are the indexes 0 to MaxLines-1, so MaxLines 20 gives 0..19, and a
                    // missing MaxLines gives an empty list.
                    return new SlotMachineModuleInfo
                    {
                        Symbols = CreateSymbols(m.Value.Symbols),
                        Lines = Enumerable.Range(0, m.Value.MaxLines.GetValueOrDefault()).ToList(),
                        MaxLines = m.Value.MaxLines.GetValueOrDefault()
                    };
                }),
                DefaultTotalBet = moduleInfos.FirstOrDefault().Value.DefaultLevelsSum.GetValueOrDefault(),
                CurrentDenominationBet = moduleInfos.FirstOrDefault().Value.DefaultDenomination.GetValueOrDefault(),
                CurrentValueDenominationBet = moduleInfos.FirstOrDefault().Value.DefaultLevel.GetValueOrDefault(),
                CurrentDenominationConfig = moduleInfos.FirstOrDefault().Value.Configuration?.Common?.DenominationConfig,
                CurrentValueDenominationConfig = moduleInfos.FirstOrDefault().Value.Configuration?.Common?.LevelConfig,
                Media = moduleInfos.FirstOrDefault().Value.Media,
                Name = moduleInfos.FirstOrDefault().Value.MachineState.GameName,
                Id = moduleInfos.FirstOrDefault().Value.MachineState.GameId.GetValueOrDefault(),
                DefaultFavoriteAnte = moduleInfos.FirstOrDefault().Value.DefaultTicketNumber.GetValueOrDefault(),
                MinAnte = moduleInfos.First().Value.MinAnte.GetValueOrDefault(),
                MaxAnte = moduleInfos.First().Value.MaxAnte.GetValueOrDefault(),
                Volatilities = CreateVolatilities(moduleInfos.FirstOrDefault().Value.Volatilities),
            };



            // Only the description is returned; the per-module states stay available in
            // SlotSession.QueryTypes.
            return modularSlotMachineInfo;
        }

        /// <summary>
        /// A missing list gives an empty one, never null.
        /// </summary>
        private IList<Volatility> CreateVolatilities(List<Solrivex.Network.Api.Slots.Dto.Volatility> volatilities)
        {
            // A missing volatility id becomes 0 and the name is copied as is.
            return volatilities != null ? volatilities.Select(v => new Volatility
                {
                    Id = v.Id.GetValueOrDefault(),
                    Name=v.Name
                }
                ).ToList() : new List<Volatility>();
        }

        /// <summary>
        /// Gains must be present on every symbol; TypeGains may be null and then stays null.
        /// </summary>
        private List<ReelEngine.NetAPI.Symbol> CreateSymbols(List<Network.Api.Slots.Dto.Symbol> symbols)
        {
            var symbolOptions = new List<ReelEngine.NetAPI.Symbol>();
            // The symbol list itself must not be null, or the loop throws.
            foreach (var s in symbols)
            {
                // Missing id and Stacked values take their type defaults, and missing entries
                // inside TypeGains and Gains become 0, so each list keeps its length and order.
                symbolOptions.Add(new ReelEngine.NetAPI.Symbol
                {
                    Id = s.Id.GetValueOrDefault(),
                    TypeGains = s.TypeGains?.Select(x => x.GetValueOrDefault()).ToList(),
                    Gains = s.Gains.Select(x => x.GetValueOrDefault()).ToList(),
                    Stacked = s.Stacked.GetValueOrDefault(),
                    Type = s.Type
                });
            }
            // The symbols come back in the same order as the input list.
            return symbolOptions;
        }
    }
}
