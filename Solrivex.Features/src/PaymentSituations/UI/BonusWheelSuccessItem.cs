/*
 * Three one-off bonus-wheel bundle items that differ only in their base view: plain, mega and
 * epic. Each Setup shows a wheel count taken from the "count" extra parameter, with a default of
 * 1.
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
    public class BonusWheelSuccessItem : PopupsBonusWheelViewBase, IBundleItem
    {
        public BonusWheelSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // This reads "count", while the subscription items read "value" for the same label. An
            // item that carries only "value" therefore shows 1 here.
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1));
        }
    }

    /// <summary>
    /// Uses the same "count" mapping as BonusWheelSuccessItem, applied to the mega-wheel base view.
    /// </summary>
    public class BonusWheelMegaSuccessItem : PopupsBonusMegaWheelViewBase, IBundleItem
    {
        public BonusWheelMegaSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1));
        }
    }

    /// <summary>
    /// Uses the same "count" mapping as BonusWheelSuccessItem, applied to the epic-wheel base view.
    /// </summary>
    public class BonusWheelEpicSuccessItem : PopupsBonusEpicWheelViewBase, IBundleItem
    {
        public BonusWheelEpicSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _bonusWheelCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1));
        }
    }
}
