/*
 * Info popup operation with no result, which, unlike the other popups here, closes on the back
 * key.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticInfoOperation : PopupOperation<GalacticInfoController, GalacticInfoView, VoidType>
    {
        public GalacticInfoOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        { }

        /// <summary>
        /// Back key completes the popup once; repeat presses are ignored but still consumed.
        /// </summary>
        public override bool HandleBackKey()
        {
            // The guard also skips completion when the close button or feature end in
            // GalacticInfoController has already completed the operation.
            if (!IsCompleted)
            {
                this.Complete(VoidType.Value);
            }
            return true;
        }
    }
}
