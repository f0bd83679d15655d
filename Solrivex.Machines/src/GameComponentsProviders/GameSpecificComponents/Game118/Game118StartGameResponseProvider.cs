/*
 * Starts a machine session on the server and turns the reply into the client's machine info.
 * DoRequest sends the game id, awaits the start reply, numbers the pay lines, then maps bets,
 * volatilities, symbols and the saved machine state into a SlotMachineInfo, keeping the raw reply
 * in OriginalResponse. Missing optional numbers fall back to defaults: bet multiplier 1, and 0 for
 * max lines, default bet and volatility. A restored bonus spin then has its win lines adjusted by
 * bonus type before the info is returned.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using reelengine.pcl.src.GameComponents;
using ReelEngine.NetAPI;
using System.Threading.Tasks;
using Solrivex.Common.Services;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    class Game118StartGameResponseProvider<TIn, TOut> : StartGameResponseProvider<TIn, TOut>
    {
        public Game118StartGameResponseProvider(Pulse.ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService) : base(c, slotParams, slotsApiService) { }

        
        /// <summary>
        /// Builds machine info from the server's start response, including the saved spin state
        /// used for restore.
        /// </summary>
        public override async Task<ISlotMachineInfo> DoRequest(bool isFreeSpin = true)
        {
            // The request carries just the game id from the slot parameters.
            var request = new StartMachineRequest
            {
                MachineId = SlotParams.GameId,
            };
            
            // ConfigureAwait(false) lets the rest of the method resume on any thread, so the
            // mapping below does not rely on the caller's context.
            var result = await SlotsApiService.StartMachine<TIn>(request).ConfigureAwait(false);
            var lines = new List<int>();

            // Lines are numbered from 1 to MaxLines, and a null MaxLines gives an empty list.
            for (var i = 1; i <= result.MaxLines; i++)
            {
                lines.Add(i);
            }
            
            // The saved machine state is wrapped in a spin result response so ToInternalResponse
            // can convert it into the restored SpinResult.
            var startResponse = new SlotMachineInfo
            {
                Bets = CreateBets(SlotParams.GameId, result.Bets, result.ExtraBets, result.SavedBets),
                XtremeBetInfo = CreateXtremeBetInfo(result.ExtremeBetInfo),
                ConfiguredBets = result.ConfiguredBets,
                MaxLines = result.MaxLines ?? 0,
                Lines = lines,
                FreeSpinGameCompletionData = result.MachineState.FreeSpinGameCompletionData.ToInternal(),
                Volatilities = CreateVolatilities(result.Volatilities),
                SpinResult = ToInternalResponse(new SpinResultResponse<TIn>()
                    {MachineState = result.MachineState}),
                Symbols = CreateSymbols(result.Symbols),
                BetMultiplier = result.BetMultiplier ?? 1,
                DefaultBet = result.DefaultBet ?? 0,
                CurrentVolatility = result.MachineState.Volatility ?? 0,
                TutorialInfo = result.TutorialInfo.ToInternal(),
                OriginalResponse = result,
                Configs = result.Configs
            };
           
            // On a restored bonus spin, win lines are cleared unless the bonus type is "spec", so
            // a "spec" bonus keeps its line wins.
            if(startResponse.SpinResult!=null && startResponse.SpinResult.IsBonus)
                if (startResponse.SpinResult.WinLines != null)
                {
                    if (startResponse.SpinResult.BonusInfo.type != "spec")
                        startResponse.SpinResult.WinLines.Clear();
                }

            return startResponse;
        }
        
    }
}
