/*
 * Gives personal-offer events a fluent WithParams that packs offer details into Additional as one
 * comma-separated string. Both overloads return the same instance, so the call can be chained onto
 * the constructor.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using System;
    using System.Globalization;
    using System.Linq;
    using Solrivex.Network.Api.Payment.Dto;

    public class POBaseEventWithParams : POBaseEvent
    {
        public POBaseEventWithParams(string eventName, POInitiator initiator, PersonalOffer offer)
            : base(eventName, initiator, offer)
        {
        }

        public POBaseEventWithParams WithParams(PersonalOffer offer, TimeSpan timer)
        {
            var image = offer.ImageList.FirstOrDefault();
            // An empty image list yields an empty URL instead of an exception.
            var imgUrl = image != null ? image.BackgroundImage : string.Empty;

            var sale = offer.PaymentOption.EndValue.ToString(CultureInfo.InvariantCulture);
            var cost = offer.PaymentOption.Price;

            // The hh\:mm\:ss pattern keeps only the hours component, so 90 minutes gives
            // "01:30:00", while 26 hours gives "02:00:00" because whole days are dropped.
            var time = timer.ToString("hh\\:mm\\:ss");
            // EndValue is formatted with the invariant culture above, while the price is handed to
            // string.Format unchanged.
            Additional = string.Format("{0}, {1}, {2}, {3}", imgUrl, time, sale, cost);

            return this;
        }

        public POBaseEventWithParams WithParams(PersonalOffer offer)
        {
            // Without an explicit timer the offer's full duration is reported, so 3600 seconds
            // gives "01:00:00".
            return WithParams(offer, TimeSpan.FromSeconds(offer.DurationInSeconds));
        }
    }
}
