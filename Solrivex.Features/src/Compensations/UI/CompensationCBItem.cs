/*
 * One entry in a multi-gift compensation popup for a contest booster gift. Setup shows the gift's
 * value, formatted by NumberFormatter, as the booster count.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationCBItem : ContestBoosterViewBase, ICompensationItem
    {
        public CompensationCBItem(Pulse.Scene.Node root) : base(root) {}

        public void Setup(CompensationGiftDTO gift)
        {
            ContestBoostersCount.Text = NumberFormatter.Format(gift.Value);
        }
    }
}
