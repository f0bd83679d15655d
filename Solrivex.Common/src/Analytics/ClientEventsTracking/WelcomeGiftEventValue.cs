/*
 * Welcome gift outcomes (displayed, closed, collected or failed), each with a Description tag.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum WelcomeGiftEventValue
	{
		[Description("displayed")] Displayed,
		[Description("closed")] Closed,
		[Description("collected")] Collected,
		[Description("fail")] Fail
	}
}
