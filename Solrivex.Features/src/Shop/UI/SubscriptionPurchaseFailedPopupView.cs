/*
 * View for the purchase-failed popup; it only passes the root node to its base class.
 */
using Solrivex.BaseViews.Popups;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
	public class SubscriptionPurchaseFailedPopupView : TransactionSubscriptionViewBase
	{
		public SubscriptionPurchaseFailedPopupView(Node root) : base(root)
		{
		}
	}
}
