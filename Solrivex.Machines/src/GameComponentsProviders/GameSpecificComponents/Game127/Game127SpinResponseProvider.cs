/*
 * Converts the server spin result through the base provider, then rewrites the visible grid for
 * "SymbolPrice" groups. Each such group overwrites the symbol id at its cell with one chosen by
 * the group's subtype. The reel engine, needed to turn a position into reel and line, is fetched
 * lazily from the service container.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Linq;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    internal class Game127SpinResponseProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>
    {
        protected MultiSceneReelsEngine _reelEngine;
        /// <summary>
        /// Resolved on first use and cached; it stays null if the game engine is not a
        /// MultiSceneReelsEngine.
        /// </summary>
        public MultiSceneReelsEngine ReelsEngine => _reelEngine ?? (_reelEngine = Container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine);

        public Game127SpinResponseProvider(ServiceContainer c, IGameParams slotParams, ISlotsApiService slotsApiService) : base(c, slotParams, slotsApiService)
        {
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            var response = base.ToInternalResponse(spinResult);

            // Without any special symbol groups the response is returned unchanged.
            var priceInfoList = response.SpecialSymbolGroups?.Where(s => s.Type == "SymbolPrice");
            if (priceInfoList == null) return response;
            foreach (var priceInfo in priceInfoList)
            {
                // Only the group's first position is rewritten, with 0 used when it is null or
                // missing.
                var position = priceInfo.Positions.FirstOrDefault()??0;
                var reel = ReelsEngine.GetReelByPosition(position);
                var line = ReelsEngine.GetLineByPosition(position);
                // Mapping: normal 2, expand 3, prize 4, multiplier 5, freeGame 6 or 7; other
                // subtypes leave the cell alone. The guarded freeGame case is tested first, so a
                // freeGame group in a free-spin response whose event is "started" gets 6, and
                // later ones get 7.
                switch (priceInfo.SubType)
                {
                    case "normal":
                        response.ViewReels[reel][line] = 2; continue;
                    case "expand":
                        response.ViewReels[reel][line] = 3; continue;
                    case "prize":
                        response.ViewReels[reel][line] = 4; continue;
                    case "multiplier":
                        response.ViewReels[reel][line] = 5; continue;
                    case "freeGame" when (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started"):
                        response.ViewReels[reel][line] = 7; continue;
                    case "freeGame":
                        response.ViewReels[reel][line] = 6; continue;
                    default:
                        continue;
                }

            }
            return response;
        }
    }
}
