/*
 * Declares toast notices for contest events: four take a friend's ContestUser, and the
 * contest-ended toast takes only the contest's name.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Toasts
{
	public interface IContestToasts
	{
		void FriendCatchingUp(ContestUser friend);
		void OutpacedFriend(ContestUser friend);
		void OutpacedByFriend(ContestUser friend);
		void FriendJoined(ContestUser friend);
        void ContestEnded(string contestName);
	}
}
