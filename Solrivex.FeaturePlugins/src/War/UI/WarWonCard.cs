/*
 * Pairs a won card's rank and suit strings with the scene node that displays that card.
 */
using Solrivex.FeaturePlugins.War.BaseViews;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarWonCard
    {
        public WarWonCard(string rank, string suite, WarcardViewBase cardNode)
        {
            Rank = rank;
            Suite = suite;
            CardNode = cardNode;
        }

        public string Rank { get; set; }
        public string Suite { get; set; }
        public WarcardViewBase CardNode { get; set; }
    }
}
