/*
 * Popup operation for the Plinko purchase offer. It pairs PlinkoPoController with PlinkoPoView and
 * finishes with a bool purchase result.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Facebook.Common;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoPoOperation : PopupOperation<PlinkoPoController, PlinkoPoView, bool>
    {
        public PlinkoPoOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Both paths return true and neither completes the operation, so the back key never closes
        /// this popup; only the close button, feature end or a purchase do.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
                return true;
            return true;
        }
    }
}
