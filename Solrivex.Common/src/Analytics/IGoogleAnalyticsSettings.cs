/*
 * Exposes the tracking id that Google Analytics settings supply.
 */
namespace Solrivex.Common.Analytics
{
	public interface IGoogleAnalyticsSettings
	{
		string TrackingId { get; }
	}
}
