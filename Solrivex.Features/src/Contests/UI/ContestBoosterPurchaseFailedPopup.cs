/*
 * View for the booster purchase failure popup that adds nothing to its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Contests.UI
{
    public class ContestBoosterPurchaseFailedPopup : PopupsPopupsBoosterTransactionInProcessViewBase
    {
        public ContestBoosterPurchaseFailedPopup(Node root) : base(root)
        {
        }
    }
}
