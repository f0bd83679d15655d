/*
 * Contract for events that write their own fields into a ClientEventModel passed by reference.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public interface IClientEvent
	{
		void FillEventModel(ref ClientEventModel model);
	}
}
