/*
 * Turns one ClientEventModel into a single formatted string.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public interface IClientEventFormatter
	{
		string FormatEvent(ClientEventModel eventModel);
	}
}
