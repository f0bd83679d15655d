/*
 * Popup operation carrying the reward state that PiratesTreasurePrizeController displays and
 * credits; it returns no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Pirates.Dto;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesTreasurePrizeOperation : PopupOperation<PiratesTreasurePrizeController, PiratesTreasurePrizeView, VoidType>
    {
        public PiratesRewardStateDTO Reward { get; }
       
        public PiratesTreasurePrizeOperation(PiratesRewardStateDTO reward, IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
            Reward = reward;
        }

        public override bool HandleBackKey()
        {
            // Always reports the back key as handled and completes nothing, so only the
            // controller's paths end the popup.
            return true;
        }
    }
}
