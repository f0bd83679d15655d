/*
 * Shows a bonus wheel compensation gift: Setup puts the gift's value, formatted by
 * NumberFormatter.Format with argument 2, into the inherited BonusWheelCount text.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Gift.Dto;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationBWItem : BonusWheelViewBase, ICompensationItem
    {
        public CompensationBWItem(Node root) : base(root)
        {
        }

        public void Setup(CompensationGiftDTO gift)
        {
            BonusWheelCount.Text = NumberFormatter.Format(gift.Value, 2);
        }
    }
}
