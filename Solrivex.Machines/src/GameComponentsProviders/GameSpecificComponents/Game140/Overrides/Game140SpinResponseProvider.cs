/*
 * Extends the shared spin response conversion. Every free-spin response whose FreeSpinsInfo.Event
 * is not "started" gets an extra SpecialSymbolGroup of type "ShowAfterWinLines".
 */
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
    internal class Game140SpinResponseProvider<TIn,TOut> : Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.SpinResponseProvider<TIn,TOut>
    {
        public Game140SpinResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService):base(c,slotParams,slotsApiService)
        {
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            var response = base.ToInternalResponse(spinResult);
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
            {
                // A null group list is created first so the marker can be appended; any groups
                // already present are kept and the marker goes after them.
                if (response.SpecialSymbolGroups == null)
                {
                    response.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                }
                var groupHelper = new SpecialSymbolGroup();
                groupHelper.Type = "ShowAfterWinLines";
                response.SpecialSymbolGroups.Add(groupHelper);
            }
            return response;
        }
    }
}
