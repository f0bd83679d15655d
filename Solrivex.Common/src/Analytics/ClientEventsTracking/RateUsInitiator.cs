/*
 * Whether a rate-us prompt came from settings or from a trigger.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum RateUsInitiator
	{
		[Description("settings")] Settings,
		[Description("trigger")] Trigger
	}
}
