namespace Solrivex.Features.Contests.Services
{
    /// <summary>
    /// A party that tracks a contest's state on a machine (the contest, group contest and
    /// king-of-slot controllers); ContestManager.RegisterOpponentsTracker starts polling the
    /// contest for it and ActiveContestTracker keeps it as its Listener.
    /// </summary>
    public interface IContestStateListener
    {
    }
}
