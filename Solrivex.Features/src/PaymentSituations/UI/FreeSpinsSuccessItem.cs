/*
 * Shows the number of free spins from a one-time purchase in a confirmation view.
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
    /// One-time free spins item. It reads "count", which defaults to 1.
    /// </summary>
    public class FreeSpinsSuccessItem : PopupsFreeSpinsViewBase, IBundleItem
    {
        public FreeSpinsSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // Like the other one-time items, this reads "count", so a "value" param on the item
            // has no effect here.
            _freeSpinsCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1));
        }
    }
}
