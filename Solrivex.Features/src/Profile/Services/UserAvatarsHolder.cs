/*
 * Holds the latest user local media response in memory and finds an avatar by id within it.
 */
using Solrivex.Network.Api.UserService.Dto;
using System.Linq;

namespace Solrivex.Features.Profile.Services
{
    public class UserAvatarsHolder : IUserAvatarsHolder
    {
        private UserLocalMediaResponse _userAvatarsCollection;
        public UserLocalMediaResponse UserAvatarsCollection => _userAvatarsCollection;

        public void UpdateCollection(UserLocalMediaResponse userAvatarsCollection) => _userAvatarsCollection = userAvatarsCollection;

        /// <summary>
        /// Returns null when no collection was set, its Media is null, or no entry has the id; with
        /// duplicate ids the first match wins.
        /// </summary>
        public UserLocalMediaDTO GetAvatar(int avatarId) => _userAvatarsCollection?.Media?.FirstOrDefault(a => a.Id == avatarId);
    }
}
