/*
 * Runs the purchase popup for a single payment option. It holds the payment source and one option
 * given at construction, and it ignores the back key apart from returning true.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.UI;
    using Solrivex.Network.Api.Common.Dto;
    using JetBrains.Annotations;

    public class FishingBuyOperation : PopupOperation<FishingBuyController, FishingPopupssinglePOPopupViewBase, VoidType>
    {
        public FishingBuyOperation([NotNull] string paymentSource, [NotNull] PaymentOptionDTO paymentOptionDto, [NotNull] IOperationContext context,
                                   [NotNull] IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            PaymentSource = paymentSource;
            PaymentOptionDto = paymentOptionDto;
        }
        public string PaymentSource { get; }
        public PaymentOptionDTO PaymentOptionDto { get; }
        protected override bool ManualSpinner => true;
        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            // No controller handler runs here, unlike the album or info popups. A back press
            // changes nothing in this class.
            return true;
        }
    }
}
