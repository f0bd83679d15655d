/*
 * Carries a launch options string as the event value. It fills the name, type and timestamp itself
 * instead of calling base.FillEventModel, so no other model field is written.
 */
using System;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class LaunchOptionsBaseClientEvent:BaseClientEvent
    {
       public string LaunchOptions { get; private set; }

        public LaunchOptionsBaseClientEvent(string eventType, string eventName, string launchOptions) : base(eventType, eventName)
        {
            LaunchOptions = launchOptions;
        }


        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventName = EventName;
            model.EventType = EventType;
            model.EventTs = GetTimestamp().ToString();
            model.EventValue = LaunchOptions;
        }
        private static long GetTimestamp()
        {
            // Whole seconds since the Unix epoch in UTC; the fraction is cut off, so 90.7 seconds
            // gives 90.
            return (long) DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
