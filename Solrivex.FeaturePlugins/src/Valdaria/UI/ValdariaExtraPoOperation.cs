/*
 * Hosts the extra-items payment popup with a bool result. The back key completes it with false
 * regardless of view state and returns true, so the key is consumed.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.Valdaria.Services;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaExtraPoOperation : PopupOperation<ValdariaExtraPoController, ValdariaExtraPoView, bool>
    {
        public ValdariaExtraPoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            this.Complete(false);
            return true;
        }
    }
}
