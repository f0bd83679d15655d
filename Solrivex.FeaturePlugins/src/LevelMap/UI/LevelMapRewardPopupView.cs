/*
 * Wraps the given root node in a newly created popup holder view: it detaches root from its
 * current parent, nests it under the holder's PopupHolder node, then attaches the holder where
 * root used to be.
 */
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
  public class LevelMapRewardPopupView : LevelUpMapPopupsRewardsViewBase
  {
    public LevelMapRewardPopupView(Node root, IViewFactory viewFactory)
      : base(root)
    {
      PopupHolder = viewFactory.CreateView<LevelUpMapPopupsPopupHolderViewBase>(null);

      BaseNode oldParent = root.Parent;
      root.Parent.RemoveChild(root);
      PopupHolder.PopupHolder.AddChild(root);
      oldParent.AddChild(PopupHolder);
    }

    public LevelUpMapPopupsPopupHolderViewBase PopupHolder { get; }
  }
}
