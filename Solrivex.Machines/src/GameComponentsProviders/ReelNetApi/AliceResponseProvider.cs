/*
 * Converts a spin reply through the base converter, then clears its special symbol groups when
 * symbol 11 appears exactly once on screen and that one appearance is the first cell of a reel.
 */
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi
{
    /// <summary>
    /// Converts spin replies and then drops the special symbol groups for one particular layout of
    /// symbol 11.
    /// </summary>
    internal class AliceResponseProvider : SpinResponseProvider<BaseSpecGroupDTO, InternalBaseSpecGroup>
    {
        public AliceResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService)
            : base(c, slotParams, slotsApiService) { }
        protected override ISpinResponse ToInternalResponse(SpinResultResponse<BaseSpecGroupDTO> machineState)
        {
            var response = base.ToInternalResponse(machineState);
            // Without view reels there is nothing to count, so the response passes through
            // unchanged.
            if (response.ViewReels != null)
            {
                // Counts matching cells over every reel; reels [11,3,4] and [5,11,2] give 2, so
                // the groups are kept.
                var tescoCount = response.ViewReels.Sum(viewReel => viewReel.Count(i => i == 11));
                if (tescoCount == 1 && response.ViewReels.Any(s => s[0] == 11))
                {
                    response.SpecialSymbolGroups = null;
                }
            }
            return response;
        }
    }
}
