/*
 * Holds the total reward and the parent popup controller for the skip-progress popup; its result
 * type is VoidType, so completion returns no value, and HandleBackKey returns true for every
 * press.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.Controllers;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicSkipProgressOperation : PopupOperation<CandylandMagicSkipProgressController, CandylandMagicSkipProgressView, VoidType>
    {
        /// <summary>
        /// Shown as the prize and added to the balance by the controller.
        /// </summary>
        public double TotalReward { get; }

        public CandylandMagicPopupController ParentController { get; }

        public CandylandMagicSkipProgressOperation(double totalReward,
            CandylandMagicPopupController parentController,
            IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            TotalReward = totalReward;
            ParentController = parentController;
        }

        public override bool HandleBackKey() => true;
    }
}
