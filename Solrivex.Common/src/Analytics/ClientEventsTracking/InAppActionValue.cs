using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	/// <summary>
	/// Five in-app action outcomes, each tagged with a lowercase Description string such as
	/// dont_show.
	/// </summary>
	public enum InAppActionValue
	{
		[Description("displayed")] Displayed,
		[Description("closed")] Closed,
		[Description("clicked")] Clicked,
		[Description("dont_show")] DontShow,
		[Description("fail")] Fail
	}
}
