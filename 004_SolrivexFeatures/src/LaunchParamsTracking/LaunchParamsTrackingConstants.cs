using Solrivex.Common;
using Solrivex.Features.ClientAction;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Clientaction.Dto;
using Solrivex.Network.Api.Configs;

namespace Solrivex.Features.LaunchParamsTracking
{
    public static class LaunchParamsTrackingConstants
    {
        public static class Actions
        {
            /// <summary>
            /// Action id string, matched exactly as text.
            /// </summary>
            public const string TrackOpenAppLink = "LaunchParamsTrackingConstants.actions.track_open_app_link";
        }
    }
}
