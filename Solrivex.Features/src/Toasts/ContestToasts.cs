/*
 * Turns contest events into toasts: each method builds the matching toast from a friend's name or
 * from the contest name and queues it with the toast shower.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Toasts
{
    public class ContestToasts : IContestToasts
    {
        private readonly IToastShower _toastShower;

        public ContestToasts( IToastShower toastShower )
        {
            _toastShower = toastShower;
        }

        /// <summary>
        /// The friend is dereferenced for its name, so a null friend throws here before anything is
        /// queued.
        /// </summary>
        public void FriendCatchingUp( ContestUser friend )
        {
            _toastShower.QueryToast(new FriendCatchingUpToast( friend.Name ));
        }

        public void OutpacedFriend( ContestUser friend )
        {
            _toastShower.QueryToast(new OutpacedFriendToast( friend.Name ));
        }

        public void OutpacedByFriend( ContestUser friend )
        {
            _toastShower.QueryToast(new OutpacedByFriendToast( friend.Name ));
        }

        public void FriendJoined( ContestUser friend )
        {
            _toastShower.QueryToast(new FriendJoinedToast( friend.Name ));
        }

        public void ContestEnded( string contestName )
        {
            _toastShower.QueryToast(new ContestEndedToast( contestName ));
        }

    }
}
