/*
 * Holds the tournaments try-to-collect action name as a string constant.
 */
namespace Solrivex.Features.FeatureSystem
{
    public static class FeatureConstants
    {
        public static class Actions
        {
            public const string TournamentTryToCollectAction = "tournaments.tryToCollectAction";
        }
    }
}
