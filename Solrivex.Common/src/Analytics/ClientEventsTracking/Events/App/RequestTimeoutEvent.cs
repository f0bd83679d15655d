/*
 * Network error event named requestTimeout, filled entirely by the base network error event.
 */
using System;
using Solrivex.Network.Api;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class RequestTimeoutEvent : NetworkErrorEvent
	{
		public RequestTimeoutEvent(Exception e, TimeSpan time, ServiceAddress addr) : base("requestTimeout", e, time, addr)
		{
		}
	}
}
