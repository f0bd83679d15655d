/*
 * Proposed or confirmed values for user selection events, with Description tags.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum SelectUserEventValue
	{
		[Description("proposed")] Proposed,
		[Description("confirmed")] Confirmed
	}
}
