using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	/// <summary>
	/// Tells a user launch from an OS prelaunch, each with a Description tag.
	/// </summary>
	public enum LaunchTrigger
	{
		[Description("user_launch")] Launch,
		[Description("os_prelaunch")] Prelaunch
	}
}
