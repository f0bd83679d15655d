/*
 * Fills the labels of two contest booster confirmation views from a purchased item's extra params.
 * The subscription view gets a day count and a booster count, and the one-time view gets only a
 * booster count. Each value passes through NumberFormatter.Format before it is shown.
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
    /// The subscription item reads "days" and "value". The one-time item below reads "count".
    /// </summary>
    public class ContestBoosterSubscribeSuccessItem : PopupsContestBoosterSubscribeViewBase, IBundleItem
    {
        public ContestBoosterSubscribeSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // Missing params default to 7 days and 1 booster.
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7));
            _contestBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1));
        }
    }

    /// <summary>
    /// This is the one-time counterpart, and it shows no day count.
    /// </summary>
    public class ContestBoosterSuccessItem : PopupsContestBoosterViewBase, IBundleItem
    {
        public ContestBoosterSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // Only the "count" key is read here, so an item that carries just "value" shows the
            // default of 1.
            _contestBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1));
        }
    }
}
