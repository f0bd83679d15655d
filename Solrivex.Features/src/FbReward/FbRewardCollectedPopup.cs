/*
 * Popup view for the collected-reward case, built on its base view from a scene node.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.FbReward
{
    public class FbRewardCollectedPopup : PopupsPopupsFacebookBonusCollectedViewBase
    {
        public FbRewardCollectedPopup(Node root) : base(root)
        {
        }
    }
}
