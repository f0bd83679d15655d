/*
 * Diagnostics disposeGame event that adds nothing beyond the base model fields.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class DisposeGameEvent : BaseClientEvent
	{
		public DisposeGameEvent() : base("diagnostics", "disposeGame")
		{
		}
	}
}
