/*
 * Reports campaign-segmentation client events: delay reports pair a TimeSpan with a campaign
 * string, and auth-type reports carry the type, background type, an exists flag and an id.
 */
using System;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.CampaignSegmentation
{
    public interface ICampaignSegmentationClientEvents
    {
        void AuthorizationDelayByGcer(TimeSpan delay, string campaign);
        void StartupDelayByGcer(TimeSpan delay, string campaign);
        void RequestedAuthType(string authType, string backgroundType, bool authExists, string authId);
        void DelayAuthType(string authType, string backgroundType, bool authExists, string authId);
    }
}
