/*
 * Purchase-failed popup view; it only passes its scene root node to the transaction-issue base
 * view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
  public class VipPurchaseFailedPopup : PopupsPopupsTransactionIssueViewBase
  {
    public VipPurchaseFailedPopup(Node root) : base(root)
    {
    }
  }
}
