/*
 * Wraps the out-of-balance popup base view around the scene node it is given.
 */
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsOutOfCocktailsView : ScratchCardPopupsOutOfBalanceViewBase
  {
    public ScratchCardsOutOfCocktailsView(Node root)
    : base(root)
    {
    }
  }
}
