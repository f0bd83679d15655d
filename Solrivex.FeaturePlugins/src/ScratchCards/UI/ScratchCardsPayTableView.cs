/*
 * Scratch-card pay table view that adds nothing to its base class and only passes the root node
 * through.
 */
using Pulse.Scene;
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsPayTableView : ScratchCardPopupsPaytableViewBase
  {
    public ScratchCardsPayTableView(Node root)
    : base(root)
    {
    }
  }
}
