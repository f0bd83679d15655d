/*
 * One entry in a multi-gift compensation popup for an XP booster gift. Setup shows the formatted
 * gift value as the booster count and passes the booster's duration to the XP blast view's
 * duration display.
 */
using System;

using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.DoubleXP.UI;
using Solrivex.Network.Api.Gift.Dto;
using Pulse;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationXPItem : XPBoosterViewBase, ICompensationItem
    {
        public CompensationXPItem(Pulse.Scene.Node root) : base(root) {}

        public void Setup(CompensationGiftDTO gift)
        {
            // When the gift carries no "durationMs" parameter, the duration falls back to 14400000
            // milliseconds, which is four hours.
            var duration = gift.GetGiftParam("durationMs", 14400000);
            ContextMarshaller.Marshal(Game, () => XpBlastPopupView.SetupDuration(TimeSpan.FromMilliseconds(duration),
                XPBoosterDurationStates, XPBoosterDuration));
            XPBoostersCount.Text = NumberFormatter.Format(gift.Value);    
        }
    }
}
