/*
 * Bundle item for an XP booster subscription that shows the booster duration, the subscription
 * days and the booster count from an extra-purchase DTO. It keeps the DTO so that the same fill
 * can be applied again after the view initializes.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.DoubleXP.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class XpBoosterSubscribeSucessItem : PopupsXPBoosterSubscribeViewBase , IBundleItem
    {
        private ExtraPurchaseItemDTO _item;
        public XpBoosterSubscribeSucessItem(Node root) : base(root)
        {
           
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            _item = item;
            // The default of 14400000 ms is 4 hours.
            var duration = item.TryGetExtraParam("durationMs", 14400000);
            ContextMarshaller.Marshal(Game, () => XpBlastPopupView.SetupDuration(TimeSpan.FromMilliseconds(duration), _xPBoosterDurationStates, _xPBoosterDuration));
            // "days" defaults to 7 and "value" defaults to 1, matching the other subscription
            // items.
            _daysCount.Text = NumberFormatter.Format(item.TryGetExtraParam("days", 7));
            _xPBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("value", 1));
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // If Setup ran before initialization, the stored item is applied again once base
            // initialization has finished.
            if (_item != null)
            {
                Setup(_item);
            }
        }
    }
}
