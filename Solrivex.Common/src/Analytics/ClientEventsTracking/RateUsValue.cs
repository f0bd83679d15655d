/*
 * Four rate-us outcomes: processed, closed, later or failed, each with a Description tag.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum RateUsValue
	{
		[Description("processed")] Processed,
		[Description("closed")] Closed,
		[Description("later")] Later,
		[Description("fail")] Fail
	}
}
