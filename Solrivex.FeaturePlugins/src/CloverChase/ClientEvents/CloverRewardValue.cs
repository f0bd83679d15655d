/*
 * Lists clover reward events; ICloverChaseClientEvents uses this one enum for the reward round,
 * the reward challenge and the end popup.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CloverChase.ClientEvents
{
    public enum CloverRewardValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("collected")]
        Collected,
        [Description("start_sharing")]
        StartSharing,
    }
}
