using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// The grand prize popup that the game screen opens once the whole deck is won; its
    /// controller collects the round reward.
    /// </summary>
    public class WarGrandPrizeOperation : PopupOperation<WarGrandPrizeController, WarGrandPrizeView, VoidType>
    {
        public WarGrandPrizeOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key is consumed: the prize is taken with the OK button.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
