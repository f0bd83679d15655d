/*
 * Keeps a user avatar collection that UpdateCollection sets, and looks up a single avatar by its
 * integer id.
 */
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.Profile.Services
{
    public interface IUserAvatarsHolder
    {
        UserLocalMediaResponse UserAvatarsCollection { get; }
        void UpdateCollection( UserLocalMediaResponse userAvatarsCollection );
        UserLocalMediaDTO GetAvatar( int avatarId );
    }
}
