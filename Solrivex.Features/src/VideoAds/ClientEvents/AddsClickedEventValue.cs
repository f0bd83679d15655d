/*
 * Pairs the two ad-click outcomes with the lowercase Description strings used as their event
 * values.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds.ClientEvents
{
    public enum AddsClickedEventValue
    {
        [Description("success")]
        Success,

        [Description("failed")]
        Fail
    }
}
