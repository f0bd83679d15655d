/*
 * Popup operation for the Halloween info screen, completing with VoidType.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenInfoOperation : PopupOperation<HalloweenInfoController, HeadlineInfoView, VoidType>
    {
        public HalloweenInfoOperation(IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Completes only if the operation has not completed already. It returns true in both
        /// cases, so the key is consumed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
