/*
 * Factory contract that builds card views by card index, round views by round index, and plain
 * icon nodes by icon name.
 */
using Solrivex.FeaturePlugins.ScratchCards.UI.Rounds;
using Solrivex.FeaturePlugins.ScratchCards.ViewFactory;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.ViewFactory
{
    public interface IScratchCardsViewFactory
    {
        ScratchCardsCardView CreateCard(int cardIndex);
        ScratchCardsRoundView CreateRound(int roundIndex);
        Node CreateIcon(string iconName);
    }
}
