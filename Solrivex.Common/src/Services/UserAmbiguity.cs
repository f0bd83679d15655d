/*
 * Pairs two user records, the new one and the previous one, which the constructor sets and which
 * stay read-only afterwards.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Services
{
    public class UserAmbiguity
    {
        public UserAmbiguity(UserDTO newUser, UserDTO previousUser)
        {
            NewUser = newUser;
            PreviousUser = previousUser;
        }

        public UserDTO NewUser { get; private set; }

        public UserDTO PreviousUser { get; private set; }
    }
}
