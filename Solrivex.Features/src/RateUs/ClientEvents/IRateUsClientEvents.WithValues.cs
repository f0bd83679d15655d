/*
 * Declares tracking for the rate-us stars popup and the help-improve popup, each with its own
 * value enum whose Description strings give the event names.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.RateUs.ClientEvents
{
    public enum RateStarsValue
    {
        [Description( "displayed" )]
        Displayed,
        [Description( "closed" )]
        Closed,
        [Description( "rated" )]
        Rated
    }

    public enum RateImproveValue
    {
        [Description( "displayed" )]
        Displayed,
        [Description( "agreed" )]
        Agreed,
        [Description( "rejected" )]
        Rejected,
        [Description( "closed" )]
        Closed
    }

    public interface IRateUsClientEvents
    {
        /// <summary>
        /// stars is optional and defaults to null, so callers may leave out the star count, as for
        /// a displayed or closed event.
        /// </summary>
        void TrackStars( RateStarsValue value, int? stars = null );
        void TrackImprove( RateImproveValue value );
    }
}
