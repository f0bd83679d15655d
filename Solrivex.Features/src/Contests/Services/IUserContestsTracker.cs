/*
 * Declares tracking of the user's contests by id and a check for ended ones.
 */
namespace Solrivex.Features.Contests.Services
{
    public interface IUserContestsTracker
    {
        void CheckEndedContests();
        
        void TrackUserContest(long contestId);
    }
}
