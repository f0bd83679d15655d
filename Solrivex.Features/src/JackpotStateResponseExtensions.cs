/*
 * Treats a jackpot response as active only when it exists, has an Id and its Status equals the
 * InProgress description string.
 */
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features
{
    public static class JackpotStateResponseExtensions
    {
        public static bool IsActive(this JackpotStateResponse response)
        {
            return response != null && response.Id != null && response.Status == Jackpot.JackpotStatus.InProgress.GetDescription();
        }
    }
}
