/*
 * Picks a user's display name, falling back to Name when DisplayName is null or empty.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Util
{
    public static class UserExtensions
    {
        public static string SafeDisplayName(this UserDTO user)
        {
            return string.IsNullOrEmpty(user.DisplayName) ? user.Name : user.DisplayName;
        }
    }
}
