/*
 * Fills one payment option's sale text: a percent label and state for a positive discount, and the
 * amount label in every case.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public class ShopSaleView : PopupsPaymentPageSaleViewBase
    {
        public ShopSaleView(Node root) : base(root)
        {
        }

        public void SetupSales(int optionIndex, PaymentOptionDTO paymentOption)
        {
            // A null discount becomes 0, which skips the percent update; the percent is rounded to
            // whole numbers, so 25.4 becomes "25", which is sent as the state event name.
            var discountInPercent = paymentOption.DiscountInPercent ?? 0.0;

            string percent = discountInPercent.ToString("f0");

            if (discountInPercent > 0)
            {
                var percentText = _root.FindById<BitmapTextNode>("PercentText" + optionIndex);
                if (percentText != null) percentText.Text = "+" + NumberFormatter.Format(discountInPercent, 2) + "%";

                var invisibleOrPercentState = _root.FindById("PercentStates" + optionIndex);
                if (invisibleOrPercentState?.StateMachine != null) invisibleOrPercentState.SendEventIfNeeded(percent);
            }

            // The amount label is looked up and set without a null check, for every option.
            _root.BfSearch<BitmapTextNode>("AmountText" + optionIndex).Text = "+" + NumberFormatter.Format(paymentOption.StartValue, 2);
        }
    }
}
