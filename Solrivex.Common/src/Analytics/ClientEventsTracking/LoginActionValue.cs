/*
 * Login outcomes: success, failure or cancellation, each tagged with a Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum LoginActionValue
	{
		[Description("success")] Success,
		[Description("fail")] Fail,
		[Description("cancelled")] Cancelled
	}
}
