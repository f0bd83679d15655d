/*
 * Network error event named serverError, filled entirely by its base class.
 */
using System;
using Solrivex.Network.Api;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class ServerErrorEvent : NetworkErrorEvent
	{
		public ServerErrorEvent(Exception e, TimeSpan time, ServiceAddress addr) : base("serverError", e, time, addr)
		{
		}
	}
}
