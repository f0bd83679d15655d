/*
 * Three bundle item views for bonus-wheel subscriptions that differ only in their base view:
 * plain, mega and epic. Each Setup writes the subscription day count and the wheel count from the
 * DTO's extra parameters, and the three classes keep no state of their own.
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
    public class BonusWheelSubscribeSuccessItem : PopupsBonusWheelSubscribeViewBase, IBundleItem
    {
        public BonusWheelSubscribeSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // "days" falls back to 7 and "value" falls back to 1, so an item that has neither
            // parameter shows 7 days and 1 wheel.
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7));
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1));
        }
    }

    /// <summary>
    /// Uses the same parameter mapping and defaults as the plain subscription item, applied to the
    /// mega-wheel base view.
    /// </summary>
    public class BonusWheelMegaSubscribeSuccessItem : PopupsBonusMegaWheelSubscribeViewBase, IBundleItem
    {
        public BonusWheelMegaSubscribeSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7));
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1));
        }
    }

    /// <summary>
    /// Uses the same parameter mapping and defaults as the plain subscription item, applied to the
    /// epic-wheel base view.
    /// </summary>
    public class BonusWheelEpicSubscribeSuccessItem : PopupsBonusEpicWheelSubscribeViewBase, IBundleItem
    {
        public BonusWheelEpicSubscribeSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7));
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1));
        }
    }
}
