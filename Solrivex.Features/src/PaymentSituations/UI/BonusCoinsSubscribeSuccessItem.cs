/*
 * Fills a subscription bonus-coins bundle item from an extra-purchase DTO. The day count comes
 * from the "days" parameter, with a default of 7, and the percent label comes from "multiplier"
 * multiplied by 100.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class BonusCoinsSubscribeSuccessItem : FreeCoinsSubscribeViewBase, IBundleItem
    {
        public BonusCoinsSubscribeSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7));
            // A multiplier of 0.1, which is also the default when the parameter is missing, is
            // shown as 10.
            _bonusCoinsPercent.Text =
                NumberFormatter.Format(item.TryGetExtraParam("multiplier", 0.1d) * 100);
        }
    }
}
