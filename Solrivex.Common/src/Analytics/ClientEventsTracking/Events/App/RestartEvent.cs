/*
 * Diagnostics restart event that adds nothing to the base model.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class RestartEvent : BaseClientEvent
	{
		public RestartEvent() : base("diagnostics", "restart")
		{
		}
	}
}
