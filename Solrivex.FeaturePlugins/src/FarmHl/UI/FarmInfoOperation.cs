/*
 * Farm info popup operation with no result. Its back-key handler completes it directly, with no
 * completion check or event, and always consumes the key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmInfoOperation : PopupOperation<FarmInfoController, FarmInfoView, VoidType>
    {
        public FarmInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
