/*
 * Wraps the new-round popup base view around the scene node it is given.
 */
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsNewRoundView : ScratchCardPopupsNewRoundViewBase
  {
    public ScratchCardsNewRoundView(Node root)
    : base(root)
    {
    }
  }
}
