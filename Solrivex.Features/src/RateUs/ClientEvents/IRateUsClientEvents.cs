/*
 * Contract for tracking rate-us star ratings and improvement feedback as analytics events.
 */
using System;

namespace Solrivex.Features.RateUs.ClientEvents
{
    public interface IRateUsClientEvents
    {
        void TrackStars(RateStarsValue value, Int32? stars = null);
        void TrackImprove(RateImproveValue value);
    }
}
