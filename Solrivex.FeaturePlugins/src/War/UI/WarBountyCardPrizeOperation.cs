/*
 * Popup operation that carries a War turn reward to its controller and view and ends with no
 * result value (VoidType).
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.War.Dto;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarBountyCardPrizeOperation : PopupOperation<WarBountyCardPrizeController, WarBountyCardPrizeView, VoidType>
    {
        
        /// <summary>
        /// Public field that the controller reads for both the displayed amount and the coins
        /// credited.
        /// </summary>
        public TurnRewardDTO Reward;
        public WarBountyCardPrizeOperation(TurnRewardDTO reward,
            IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {

            Reward = reward;
        }

        public override bool HandleBackKey()
        {
            // Returns true whether or not View.BlockEvents is set.
            if (View.BlockEvents)
                return true;
           return true;
        }
    }
}
