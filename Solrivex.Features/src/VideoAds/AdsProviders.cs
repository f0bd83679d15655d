/*
 * Lists the supported video ad networks as an enum, each tagged with a lowercase Description
 * string; None is the zero value.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.VideoAds
{
    public enum AdsProviders
    {
        /// <summary>
        /// As the first member, None is also what an unset or default AdsProviders field holds.
        /// </summary>
        [Description("none")]
        None,
        [Description("chartboost")]
        Chartboost,
        [Description("vungle")]
        Vungle,
        [Description("rise")]
        Rise,
        [Description("ironsource")]
        IronSource,
        [Description("pubfinity")]
        Pubfinity,
    }
}
