/*
 * Stamps a client event's fixed type and name onto a ClientEventModel, along with the current UTC
 * time as whole Unix seconds in string form.
 */
using System;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public class BaseClientEvent : IClientEvent
	{
		public BaseClientEvent(string eventType, string eventName)
		{
			EventType = eventType;
			EventName = eventName;
		}
		public string EventType { get; private set; }
		public string EventName { get; private set; }

		public virtual void FillEventModel(ref ClientEventModel model)
		{
			model.EventName = EventName;
			model.EventType = EventType;
			model.EventTs = GetTimestamp().ToString();
		}

		private long GetTimestamp()
		{
			// The cast truncates the fraction, so a moment 1.9 s after the epoch gives 1.
			return (long) DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
		}
	}
}
