/*
 * Describes the restart popup operation, which has no data of its own. It turns on manual
 * animation and fogging and handles the back key itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersRestartOperation: PopupOperation<SnakesAndLaddersRestartController, SnakesAndLaddersRestartView, VoidType>
    {
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public SnakesAndLaddersRestartOperation(IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // True is returned on both paths, whether or not View.BlockEvents is set.
            if (View.BlockEvents)
                return true;
            
            return true;
        }
    }
}
