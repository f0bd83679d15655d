/*
 * Network error event named noInternet, filled entirely by its base class.
 */
using System;
using Solrivex.Network.Api;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.App
{
	public class NoInternetEvent : NetworkErrorEvent
	{
		public NoInternetEvent(Exception e, TimeSpan time, ServiceAddress addr) : base("noInternet", e, time, addr)
		{
		}
	}
}
