/*
 * One entry in a multi-gift compensation popup for a free spins gift. Setup shows the gift's
 * formatted value as the free spins count.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationFSItem : FreeSpinsViewBase, ICompensationItem
    {
        public CompensationFSItem(Pulse.Scene.Node root) : base(root) {}

        public void Setup(CompensationGiftDTO gift)
        {
            FreeSpinsCount.Text = NumberFormatter.Format(gift.Value);    
        }
    }
}
