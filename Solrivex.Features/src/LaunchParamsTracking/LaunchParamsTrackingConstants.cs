/*
 * Holds one action name constant, nested under Actions, for tracking an opened app link.
 */
using Solrivex.Common;
using Solrivex.Network.Api;

namespace Solrivex.Features.LaunchParamsTracking
{
    public static class LaunchParamsTrackingConstants
    {
        public static class Actions
        {
            public const string TrackOpenAppLink = "LaunchParamsTrackingConstants.actions.track_open_app_link";
        }
    }
}
