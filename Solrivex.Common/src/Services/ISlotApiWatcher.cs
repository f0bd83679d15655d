/*
 * Adds and removes ISlotsApiListener instances that observe slot calls.
 */
namespace Solrivex.Common.Services
{
	public interface ISlotApiWatcher
	{
		void RegisterListener(ISlotsApiListener listener);

		void UnregisterListener(ISlotsApiListener listener);
	}
}
