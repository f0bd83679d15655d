/*
 * View for the no-subscription-to-restore popup; it only passes the root node to its base class.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
	public class NoSubscriptionToRestorePopupView : NoSubscriptionRestoreViewBase
	{
		public NoSubscriptionToRestorePopupView(Node root) : base(root)
		{

		}
	}

}
