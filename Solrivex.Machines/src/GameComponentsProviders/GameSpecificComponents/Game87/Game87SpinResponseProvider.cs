/*
 * Lets the base provider turn the server spin result into the internal response. If the response
 * then has a "CollectSymbolsWin" special symbol group, TotalWin is replaced by the first entry of
 * that group's PositionsWin.
 */
using Pulse;
using System;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions;
using ReelEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.src.GameComponents;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.GameComponents;
using Pulse.Actions.Interval;
using Facebook.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{
    class Game87SpinResponseProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>
    {
        public Game87SpinResponseProvider(
            ServiceContainer c,
            IGameParams slotParams,
            ISlotsApiService slotsApiService) : base(c, slotParams, slotsApiService)
        {
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            var response = base.ToInternalResponse(spinResult);

            var winSpec = response.SpecialSymbolGroups?.FirstOrDefault(s => s.Type == "CollectSymbolsWin");
            if (winSpec != null)
            {
                // An empty PositionsWin, or a null first entry, sets TotalWin to 0. For
                // PositionsWin [150, 20], TotalWin becomes 150 and the second entry is ignored.
                response.TotalWin = winSpec.PositionsWin.FirstOrDefault() ?? 0d;
            }

            return response;
        }
    }
}
