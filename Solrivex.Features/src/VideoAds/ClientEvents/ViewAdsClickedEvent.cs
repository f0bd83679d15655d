/*
 * Ads click event named "clicked" that carries no provider. It records the trigger and the
 * description of the click value.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds.ClientEvents
{
    public class ViewAdsClickedEvent: BaseAdsEvent
    {
        private readonly AddsClickedEventValue _value;
        public ViewAdsClickedEvent(AdsTrigger trigger, AddsClickedEventValue value) : base("clicked", trigger)
        {
            _value = value;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            // Placed after the base fill so that EventValue holds the click value's description.
            model.EventValue = _value.GetDescription();
        }
    }
}
