/*
 * Two welcome gift triggers, tagged fbConnect and guest.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum WelcomeGiftTriger
	{
		[Description("fbConnect")] FbConnect,
		[Description("guest")] Guest
	}
}
