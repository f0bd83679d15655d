/*
 * Analytics service variant that can also track an install when needed.
 */
namespace Solrivex.Common.Analytics
{
	public interface IMicrosoftAnalytics : IAnalyticsService
	{
		void TrackInstallIfNeeded();
	}
}
