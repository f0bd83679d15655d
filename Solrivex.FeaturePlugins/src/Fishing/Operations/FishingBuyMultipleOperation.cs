/*
 * Runs the purchase popup for several payment options. It keeps the payment source and the option
 * list passed in, and unlike most fishing popups here it makes no controller call on the back key.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using System.Collections.Generic;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.UI;
    using Solrivex.Network.Api.Common.Dto;
    using JetBrains.Annotations;

    public class FishingBuyMultipleOperation : PopupOperation<FishingBuyMultipleController, FishingPopupsmultiplePOPopupViewBase, VoidType>
    {
        public FishingBuyMultipleOperation([NotNull] string paymentSource, [NotNull] IList<PaymentOptionDTO> paymentOptions, [NotNull] IOperationContext context,
                                           [NotNull] IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            PaymentSource = paymentSource;
            PaymentOptions = paymentOptions;
        }

        public string PaymentSource { get; }
        /// <summary>
        /// The caller's list instance is stored as given, so later changes the caller makes to that
        /// list are visible through this property.
        /// </summary>
        public IList<PaymentOptionDTO> PaymentOptions { get; }
        protected override bool ManualSpinner => true;
        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            // Returns true without touching the controller, so a back press neither closes nor
            // buys anything.
            return true;
        }
    }
}
