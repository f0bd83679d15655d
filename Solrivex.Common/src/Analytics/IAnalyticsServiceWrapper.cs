/*
 * An analytics service that also accepts other analytics services for registration.
 */
namespace Solrivex.Common.Analytics
{
	public interface IAnalyticsServiceWrapper : IAnalyticsService
	{
		void RegisterAnalyticsService(IAnalyticsService analyticsService);
	}
}
