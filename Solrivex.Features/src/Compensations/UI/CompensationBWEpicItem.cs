/*
 * One entry in a multi-gift compensation popup for a bonus wheel gift. Setup writes the gift's
 * value, formatted by NumberFormatter, into the wheel count text.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationBWEpicItem : BonusEpicWheelViewBase, ICompensationItem
    {
        public CompensationBWEpicItem(Pulse.Scene.Node root) : base(root) {}

        public void Setup(CompensationGiftDTO gift)
        {
            BonusWheelCount.Text = NumberFormatter.Format(gift.Value);
        }
    }
}
