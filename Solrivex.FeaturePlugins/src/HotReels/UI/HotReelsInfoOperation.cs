/*
 * Popup operation for the Hot Reels info view, with the back key handled here.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class HotReelsInfoOperation : PopupOperation<HotReelsInfoController, HotReelsInfoView, VoidType>
    {
        public HotReelsInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Returns true in both cases, so the back key is always consumed. While the view blocks
        /// events it does nothing, and otherwise it completes the operation, which closes the
        /// popup.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (this.View.BlockEvents)
            {
                return true;
            }
            
            this.Complete(VoidType.Value);
            return true;
        }
    }

}
