/*
 * Accepts client events with optional authorization and flush flags, and exposes an asynchronous
 * Flush.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public interface IClientEventsTracker
	{
		void TrackEvent(IClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false);
		Task Flush();
	}
}
