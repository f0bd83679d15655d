/*
 * Extends the generic spin response conversion for game 133. After the base conversion, a response
 * whose board-spec group has a non-empty Update list gets an extra special symbol group of type
 * "FeatureActivated", which later steps can test for. The multi-scene reels engine is also
 * exposed, fetched lazily from the engine provider.
 */
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{ 
    class Game133SpinResponseProvider<TIn, TOut> : SpinResponseProvider<TIn, TOut>
    {
        protected MultiSceneReelsEngine _reelEngine;
        public MultiSceneReelsEngine ReelsEngine
        {
            get
            {
                // Fetched on first read and cached. If the engine is not a MultiSceneReelsEngine,
                // the cast yields null and the lookup runs again on the next read.
                if (_reelEngine == null)
                {
                    _reelEngine = Container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
                }

                return _reelEngine;
            }
        }
        
        public Game133SpinResponseProvider(ServiceContainer c, 
            IGameParams slotParams, 
            ISlotsApiService slotsApiService) : base(c, slotParams, slotsApiService)
        {
        }

        protected override ISpinResponse ToInternalResponse(SpinResultResponse<TIn> spinResult)
        {
            ISpinResponse response = base.ToInternalResponse(spinResult);

            var specialGroup = Game133HelperComponent.GetAdditionalGroup(response);

            if (specialGroup != null && specialGroup.Update != null && specialGroup.Update.Any())
            {
                if (response.SpecialSymbolGroups == null)
                {
                    // Created when absent so the marker can be added. The marker carries only its
                    // Type and no positions.
                    response.SpecialSymbolGroups = new System.Collections.Generic.List<SpecialSymbolGroup>();
                }
                
                response.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                {
                    Type = "FeatureActivated"
                });
            }

            return response;
        }
    }
}
