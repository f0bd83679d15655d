/*
 * Fills a one-off bonus-coins bundle item by setting only its percent label. The label is the
 * "multiplier" parameter times 100, so the default of 0.1 shows 10, and no day count is written.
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
    public class BonusCoinsSuccessItem : FreeCoinsViewBase, IBundleItem
    {
        public BonusCoinsSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _bonusCoinsPercent.Text =
                NumberFormatter.Format(item.TryGetExtraParam("multiplier", 0.1d) * 100);
        }
    }
}
