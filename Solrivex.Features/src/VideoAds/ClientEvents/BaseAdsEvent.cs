/*
 * Base for video-ad analytics events. Each one has type "videoAds" and records the trigger's
 * description as the event initiator.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds.ClientEvents
{
    public class BaseAdsEvent : BaseClientEvent
    {
        public const string AdEventType = "videoAds";
        private readonly AdsTrigger _trigger;

        public BaseAdsEvent(string eventName, AdsTrigger trigger)
            : base(AdEventType, eventName)
        {
            _trigger = trigger;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // The base fill runs first, so the fields set here and in subclasses are written over
            // whatever the base set.
            base.FillEventModel(ref model);
            model.EventInitiator = _trigger.GetDescription();
        }
    }
}
