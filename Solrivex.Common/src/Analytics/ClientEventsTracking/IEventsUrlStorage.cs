/*
 * Stores an events URL and reads it back, with a supplied default value.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public interface IEventsUrlStorage
	{
		string GetUrl(string defaultValue);
		void StoreUrl(string url);
	}
}
