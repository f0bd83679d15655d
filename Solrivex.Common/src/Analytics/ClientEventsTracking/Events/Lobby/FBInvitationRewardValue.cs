/*
 * States of an FB invitation reward event; its members and Description strings match FBRewardValue
 * one for one.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum FBInvitationRewardValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("collected")] Collected,
        [Description("failed")] Failed,
    }
}
