/*
 * Computes the time left on a booster as the stored UTC time plus TimeToEndMs, minus now. For
 * example, a value stored 10 s ago with 60000 ms gives about 50 s; Value must not be null.
 */
using Solrivex.Network.Api.Slots.Dto;
using System;
using Solrivex.Common;

namespace Solrivex.Features.TurboWin
{
    public static class TurboWinsBoosterExtensions
    {
        public static TimeSpan GetLeftTime(this TimedValue<TurboWinsBoosterResponse> turboWinsBoosterResponse)
        {
            return turboWinsBoosterResponse.Time.AddMilliseconds(turboWinsBoosterResponse.Value.TimeToEndMs.GetValueOrDefault()) - DateTime.UtcNow;
        }
    }
}
