/*
 * Wraps the play-again popup base view around the scene node it is given.
 */
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsPlayAgainView : ScratchCardPopupsPlayAgainViewBase
  {
    public ScratchCardsPlayAgainView(Node root)
    : base(root)
    {
    }
  }
}
