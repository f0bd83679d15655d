/*
 * Declares reporting calls for launch data, each taking one string: opened URLs, branch parameters
 * or a missing set of them, the device id, launch arguments and kind, and marketing URLs.
 */
namespace Solrivex.Features.LaunchParamsTracking.ClientEvents
{
    public interface IEventsTrackingClientEvents
    {
        void TrackOpenAppUrl(string url);
        void TrackBranchParams(string branchParams);
        void TrackBranchParamsMissing(string url);
        void TrackUniqueDeviceId(string deviceId);
        void TrackLaunchArguments(string arguments);
        void TrackLaunchKind(string launchKind);
        void TrackInternalMarketingUrlOpen(string internalTrackingUrl);
    }
}
