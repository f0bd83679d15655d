/*
 * Task progress states with lowercase Description texts; Closed is tagged locked, so its text does
 * not match its member name.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.Services;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Shared.Utils;
using Newtonsoft.Json.Linq;
using Pulse;

namespace Solrivex.Features.Challenges.UI
{
    public enum TaskState
    {
        [Description("completed")]
        Completed,
        [Description("rewarded")]
        Rewarded,
        [Description("in_progress")]
        InProgress,
        [Description("locked")]
        Closed
    }
}
