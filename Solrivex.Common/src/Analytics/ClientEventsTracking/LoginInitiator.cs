/*
 * Four places a login can start from, each tagged with a Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum LoginInitiator
	{
		[Description("login_page")] LoginPage,
		[Description("settings")] Settings,
		[Description("be_social")] BeSocial,
		[Description("lobby")] Lobby
	}
}
