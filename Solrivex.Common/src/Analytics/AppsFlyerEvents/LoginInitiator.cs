/*
 * Lists four login starting points, each tagged with a lowercase Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public enum LoginInitiator
	{
		[Description("fconnect")] Fconnect,
		[Description("standalone")] Standalone,
		[Description("launch")] Launch,
		[Description("auto_guest")] AutoGuest
	}
}
