/*
 * Extends the bonus response with a settable updated user and a settable minigame server response.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus
{
    public interface IExternalBonusResponse : IBonusResponse
    {
        UserDTO UpdatedUser { get; set; }
        PlayMinigameBonusResponse ServerResponse { get; set; }
    }
}
