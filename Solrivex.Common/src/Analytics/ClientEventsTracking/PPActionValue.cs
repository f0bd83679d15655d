/*
 * Seven action values covering open, close, failure, three kinds of purchase start and page
 * opening, each tagged with a camelCase Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum PPActionValue
	{
		[Description("opened")] Opened,
		[Description("closed")] Closed,
		[Description("fail")] Fail,
		[Description("startPurchase")] StartPurchase,
		[Description("startBoosterPurchase")] StartBoosterPurchase,
		[Description("startSubscriptionPurchase")] StartSubscriptionPurchase,
		[Description("openPage")] OpenPage
	}
}
