/*
 * Shows an XP booster's duration and count in a confirmation view. Setup stores the item and fills
 * the labels. OnInitialize runs Setup again with the stored item, so the view is filled whether
 * Setup comes before or after initialization.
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
    public class XpBoosterSuccessItem : PopupsXPBoosterViewBase, IBundleItem
    {
        private ExtraPurchaseItemDTO _item;
        public XpBoosterSuccessItem(Node root) : base(root)
        {
        }

        public void Setup(ExtraPurchaseItemDTO item)
        {
            // The item is kept so OnInitialize can repeat Setup when it was called before
            // initialization.
            _item = item;
            // The default 14400000 ms is 4 hours.
            var duration = item.TryGetExtraParam("durationMs", 14400000);
            // The millisecond value is turned into a TimeSpan and passed, with this view's
            // duration states and label, to XpBlastPopupView.SetupDuration through
            // ContextMarshaller with Game.
            ContextMarshaller.Marshal(Game, () => XpBlastPopupView.SetupDuration(TimeSpan.FromMilliseconds(duration), _xPBoosterDurationStates, _xPBoosterDuration));

            _xPBoostersCount.Text = NumberFormatter.Format(item.TryGetExtraParam("count", 1));
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // If Setup was never called, _item is still null and initialization leaves the labels
            // as they are.
            if (_item != null)
            {
                Setup(_item);
            }
        }
    }
}
