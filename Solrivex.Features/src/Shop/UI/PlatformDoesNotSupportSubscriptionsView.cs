/*
 * View for the unsupported-platform popup; it only passes the root node to its base class.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
	public class PlatformDoesNotSupportSubscriptionsView : SubscriptionPlatformViewBase
	{
		public PlatformDoesNotSupportSubscriptionsView(Node root) : base(root)
		{

		}
	}
}
