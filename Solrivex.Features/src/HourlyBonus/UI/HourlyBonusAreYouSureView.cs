/*
 * Binds the are-you-sure popup's generated base view to the given scene root node.
 */
using Solrivex.BaseViews.Bonus;
using Pulse.Scene;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusAreYouSureView : BonusGReelsBonushourlyWinPopupViewBase
    {
        public HourlyBonusAreYouSureView(Node root) : base(root)
        {
        }
    }
}
