/*
 * Hosts the draws purchase popup with a bool result; the back key completes it with false
 * regardless of view state and returns true, so the key is consumed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaBuyDrawsOperation : PopupOperation<ValdariaBuyDrawsController, ValdariaBuyDrawsView, bool>
    {
        public ValdariaBuyDrawsOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        { }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            this.Complete(false);
            return true;
        }
    }
}
