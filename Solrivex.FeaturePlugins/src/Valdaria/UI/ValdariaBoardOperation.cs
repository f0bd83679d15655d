/*
 * Runs the Valdaria board popup with no result value; the back key is routed to the controller's
 * close handler rather than completing the operation directly.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    [SuspendAll]
    public class ValdariaBoardOperation : PopupOperation<ValdariaBoardController, ValdariaBoardView, VoidType>
    {
        public ValdariaBoardOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        { }

        public override bool HandleBackKey()
        {
            // Skipped while the view blocks events or once the operation has completed, but true
            // is returned on both paths, so the key is always consumed.
            if (!View.BlockEvents && !IsCompleted)
            {
                Controller.OnCloseBtnClicked();
            }

            return true;
        }
    }
}
