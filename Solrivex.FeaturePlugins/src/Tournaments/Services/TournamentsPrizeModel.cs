using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.Tournaments.Services
{
    /// <summary>
    /// One personal round as shown: its own goal, the goal summed over the rounds up to it, and the
    /// rewards, a coin entry first when there is one.
    /// </summary>
    public class TournamentsPrizeModel
    {
        public long Goal { get; set; }
        public long SumGoal { get; set; }
        public List<TournamentsReward> Rewards { get; set; }
    }

    /// <summary>
    /// Cups gained by one spin: the balance before and after it and the amount added.
    /// </summary>
    public class TournamentsCupsReceivedArgs
    {
        public long PreviousCups { get; set; }
        public long CurrentCups { get; set; }
        public int CupsAmount { get; set; }
    }
}
