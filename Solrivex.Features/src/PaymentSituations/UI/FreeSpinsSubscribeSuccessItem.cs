/*
 * Shows a free spins subscription's length and spin count in a confirmation view, taking both from
 * the purchase's extra params.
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
    /// <summary>
    /// Free spins subscription item. It reads "days", default 7, and "value", default 1.
    /// </summary>
    public class FreeSpinsSubscribeSuccessItem : PopupsFreeSpinsSubscribeViewBase, IBundleItem
    {
        public FreeSpinsSubscribeSuccessItem(Node root) : base(root)
        {
        }

        /// <summary>
        /// Setup only writes the two labels, so calling it again with another item overwrites them.
        /// </summary>
        public void Setup(ExtraPurchaseItemDTO item)
        {
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7));
            // Like the other subscription items, this reads "value" and not "count".
            _freeSpinsCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1));
        }
    }
}
