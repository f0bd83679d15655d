/*
 * Four login triggers; their tags mix lowercase and camelCase, for example autoGuest.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum LoginTrigger
	{
		[Description("launch")] Launch,
		[Description("fbconnect")] Fbconnect,
		[Description("later")] Later,
		[Description("autoGuest")] AutoGuest
	}
}
