/*
 * Starts a slot machine on the server and turns the reply into a SlotMachineInfo. DoRequest sends
 * a StartMachineRequest for the configured game id, then fills the result from the reply. It uses
 * base-class helpers for bets, the extreme bet and the spin result, and private helpers here for
 * volatilities, symbols and the static modules shop. The reply's machine state is wrapped as a
 * spin response and converted like a spin, after which bonus win lines are cleared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters;
using Solrivex.Network.Api.Slots.Dto;
using reelengine.pcl.src.GameComponents;
using ReelEngine.NetAPI;
using Volatility = ReelEngine.NetAPI.Volatility;
using Symbol = ReelEngine.NetAPI.Symbol;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    /// <summary>
    /// Extends the spin provider so the start reply's machine state can reuse its spin conversion,
    /// while also acting as the provider for machine info.
    /// </summary>
    internal class StartGameResponseProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>, IResponseProvider<ISlotMachineInfo>
    {
        public StartGameResponseProvider(Pulse.ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService) : base(c, slotParams, slotsApiService)
        {
        }

        /// <summary>
        /// Returns once the start call completes, and any exception from the API call propagates to
        /// the caller.
        /// </summary>
        public virtual async Task<ISlotMachineInfo> DoRequest(bool isFreeSpin = true)
        {
            var request = new StartMachineRequest
            {
                MachineId = SlotParams.GameId
            };
            // ConfigureAwait(false) lets the rest of this method continue off the caller's
            // synchronization context.
            MachineInfoDTO<TIn> result = await SlotsApiService.StartMachine<TIn>(request).ConfigureAwait(false);

            var lines = new List<int>();
            // Line numbers run from 1 to MaxLines, so 3 gives [1, 2, 3]. A null MaxLines makes the
            // lifted comparison false, so Lines is empty.
            for (var i = 1; i <= result.MaxLines; i++)
            {
                lines.Add(i);
            }

            // Response fields with greater complexity is done inside the converter methods
            var startResponse = new SlotMachineInfo
            {
                Bets = CreateBets(SlotParams.GameId, result.Bets, result.ExtraBets, result.SavedBets),
                XtremeBetInfo = CreateXtremeBetInfo(result.ExtremeBetInfo),
                ConfiguredBets = result.ConfiguredBets,
                MaxLines = result.MaxLines.GetValueOrDefault(),
                Lines = lines,
                FreeSpinGameCompletionData = result.MachineState.FreeSpinGameCompletionData.ToInternal(),
                Volatilities = CreateVolatilities(result.Volatilities),
                SpinResult = ToInternalResponse(new SpinResultResponse<TIn>
                {
                    MachineState = result.MachineState
                }),
                Symbols = CreateSymbols(result.Symbols),
                BetMultiplier = result.BetMultiplier.GetValueOrDefault(1),
                DefaultBet = result.DefaultBet.GetValueOrDefault(),
                CurrentVolatility = result.MachineState.Volatility.GetValueOrDefault(),
                TutorialInfo = result.TutorialInfo.ToInternal(),
                OriginalResponse = result,
                Configs = result.Configs,
                StaticModulesShopInfo = CreateInGameShopModulesInfo(result.MachineState?.TstaticGamesInfo)
            };

            // When the converted state is a bonus, its win lines are emptied in place so the start
            // result shows no line wins. The list object itself is kept.
            if (startResponse.SpinResult != null && startResponse.SpinResult.IsBonus && startResponse.SpinResult.WinLines != null)
            {
                startResponse.SpinResult.WinLines.Clear();
            }

            return startResponse;
        }

        /// <summary>
        /// Builds the shop info from the static games part of the machine state. A null input gives
        /// an object with default counts and null lists. A non-null input gets empty lists for any
        /// missing Modules, NextModules or ActResult.
        /// </summary>
        private StaticModulesShopInfo CreateInGameShopModulesInfo(TStaticGamesInfoDTO staticModulesInfo)
        {
            var staticModulesShopInfo = new StaticModulesShopInfo();
            if (staticModulesInfo != null)
            {
                staticModulesShopInfo.Crystals = staticModulesInfo.Crystals.GetValueOrDefault();
                staticModulesShopInfo.Selected = staticModulesInfo.Selected.GetValueOrDefault();

                staticModulesShopInfo.Modules = new List<TStaticModule>();
                if (staticModulesInfo.Modules != null)
                {
                    foreach (var module in staticModulesInfo.Modules)
                    {
                        staticModulesShopInfo.Modules.Add(new TStaticModule
                        {
                            Buttons = module.Buttons.Select(v => new TStaticButton
                            {
                                Cost = v.Cost.GetValueOrDefault(),
                                Index = v.Index.GetValueOrDefault(),
                                Status = v.Status.GetValueOrDefault(),
                                Type = v.Type.GetValueOrDefault(),
                                Value = v.Value.GetValueOrDefault()
                            }).ToList(),
                            Attributes = module.Attributes,
                            Status = module.Status.GetValueOrDefault(),
                            Name = module.Name,
                            Level = module.Level.GetValueOrDefault()
                        });
                    }
                }

                staticModulesShopInfo.NextModules = new List<TStaticModule>();
                if (staticModulesInfo.NextModules != null)
                {
                    foreach (var module in staticModulesInfo.NextModules)
                    {
                        staticModulesShopInfo.NextModules.Add(new TStaticModule
                        {
                            Buttons = module.Buttons.Select(v => new TStaticButton
                            {
                                Cost = v.Cost.GetValueOrDefault(),
                                Index = v.Index.GetValueOrDefault(),
                                Status = v.Status.GetValueOrDefault(),
                                Type = v.Type.GetValueOrDefault(),
                                Value = v.Value.GetValueOrDefault()
                            }).ToList(),
                            Attributes = module.Attributes,
                            Status = module.Status.GetValueOrDefault(),
                            Name = module.Name,
                            Level = module.Level.GetValueOrDefault()
                        });
                    }
                }

                staticModulesShopInfo.ActResult = new List<TStaticResult>();
                if (staticModulesInfo.ActResult != null)
                {
                    // Each act result copies its name and numeric fields, with missing numbers
                    // defaulting to 0.
                    foreach (var result in staticModulesInfo.ActResult)
                    {
                        staticModulesShopInfo.ActResult.Add(new TStaticResult
                        {
                            Name = result.Name,
                            DValue = result.DValue.GetValueOrDefault(),
                            Bet = result.Bet.GetValueOrDefault(),
                            Type = result.Type.GetValueOrDefault(),
                            Value = result.Value.GetValueOrDefault()
                        });
                    }
                }
            }
            return staticModulesShopInfo;
        }

        /// <summary>
        /// A null volatility list gives an empty list, and a missing Id becomes 0.
        /// </summary>
        protected IList<Volatility> CreateVolatilities(List<Network.Api.Slots.Dto.Volatility> volatilities)
        {
            return volatilities?.Select(v => new Volatility
            {
                Id = v.Id.GetValueOrDefault(),
                Name = v.Name
            }).ToList() ?? new List<Volatility>();
        }

        /// <summary>
        /// Unlike volatilities, the symbol list must not be null. A null Gains or TypeGains stays
        /// null, while null entries inside them become 0.
        /// </summary>
        protected List<Symbol> CreateSymbols(List<Network.Api.Slots.Dto.Symbol> symbols)
        {
            var internalSymbols = new List<Symbol>();
            foreach (var symbol in symbols)
            {
                internalSymbols.Add(new Symbol
                {
                    Id = symbol.Id.GetValueOrDefault(),
                    Gains = symbol.Gains?.Select(x => x.GetValueOrDefault()).ToList(),
                    TypeGains = symbol.TypeGains?.Select(x => x.GetValueOrDefault()).ToList(),
                    Stacked = symbol.Stacked.GetValueOrDefault(),
                    Type = symbol.Type
                });
            }

            return internalSymbols;
        }
    }
}
