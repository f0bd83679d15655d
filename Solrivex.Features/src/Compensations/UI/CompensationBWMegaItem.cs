/*
 * Shows a compensation gift on the bonus mega wheel view by writing the gift's value, formatted by
 * NumberFormatter, into the wheel count text.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Gift.Dto;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationBWMegaItem : BonusMegaWheelViewBase, ICompensationItem
    {
        public CompensationBWMegaItem(Node root) : base(root)
        {
        }

        /// <summary>
        /// A null gift throws, since Value is read with no check.
        /// </summary>
        public void Setup(CompensationGiftDTO gift)
        {
            BonusWheelCount.Text = NumberFormatter.Format(gift.Value, 2);
        }
    }
}
