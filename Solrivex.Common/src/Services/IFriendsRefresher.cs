/*
 * Refreshes the friends list, with a separate call for social friends.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public interface IFriendsRefresher
    {
        Task RefreshFriends();
        Task RefreshFriendsSocial();
    }
}
