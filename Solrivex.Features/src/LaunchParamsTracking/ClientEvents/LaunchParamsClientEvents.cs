/*
 * Turns each launch-tracking call into one analytics event, with a category and name fixed per
 * call and the given value attached. Open-link events use the launchParams category, Branch data
 * and its failure use diagnostics, and the device id uses afDevices. Launch arguments, launch kind
 * and internal marketing links are sent as LaunchOptionsBaseClientEvent under the launch category.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.LaunchParamsTracking.ClientEvents
{
    public class LaunchParamsClientEvents : IEventsTrackingClientEvents
    {
        private readonly IAnalyticsService _analytics;
        public LaunchParamsClientEvents(IAnalyticsService analytics)
        {
            _analytics = analytics;
        } 
        public void TrackOpenAppUrl(string url)
        {
            _analytics.TrackEvent(new FluentClientEvent("launchParams","openAppUrl")
                .WithEventValue(url));
        }

        public void TrackBranchParams(string branchParams)
        {
            _analytics.TrackEvent(new FluentClientEvent(
                    "diagnostics", 
                    "branch_params")
                .WithEventValue(branchParams));
        }

        /// <summary>
        /// The event value is a fixed message, and the launch URL goes in the additional params
        /// instead.
        /// </summary>
        public void TrackBranchParamsMissing(string url)
        {
            _analytics.TrackEvent(new FluentClientEvent(
                    "diagnostics",
                    "branch_callback_error"
                    )
                .WithEventValue("Branch failed to load deeplink params!")
                .WithAdditionalParams($"App launch url={url}"));
        }

        public void TrackUniqueDeviceId(string deviceId)
        {
            _analytics.TrackEvent(new FluentClientEvent(
                "afDevices",
                "uniqueDeviceId"
                )
                .WithEventValue(deviceId));
        }

        /// <summary>
        /// Unlike the fluent events above, these three methods pass category, name and value
        /// straight to LaunchOptionsBaseClientEvent.
        /// </summary>
        public void TrackLaunchArguments(string arguments)
        {
            _analytics.TrackEvent(new LaunchOptionsBaseClientEvent("launch", 
                "launchArguments", arguments));
        }

        public void TrackLaunchKind(string launchKind)
        {
            _analytics.TrackEvent(new LaunchOptionsBaseClientEvent("launch",
                "launchKind", launchKind));
        }
        
        public void TrackInternalMarketingUrlOpen(string internalTrackingUrl)
        {
            _analytics.TrackEvent(new LaunchOptionsBaseClientEvent(
                "launch",
                "openInternalMarketingUrl", internalTrackingUrl));
        }
    }
}
