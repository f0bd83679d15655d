/*
 * Lists three failure reasons, each tagged with a camelCase Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public enum Reason
	{
		[Description("noInternet")] NoInternet,
		[Description("serverError")] ServerError,
		[Description("invalidSequenceNumber")] InvalidSequenceNumber
	}
}
