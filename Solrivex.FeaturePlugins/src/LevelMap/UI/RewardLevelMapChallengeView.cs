/*
 * Places the adventure popup's node tree inside a separately created popup holder, which takes the
 * tree's former place under its parent, so root must have a parent when constructed.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    using BaseViews;
    using Common.View;
    using Pulse.Scene;

    public class RewardLevelMapChallengeView : LevelUpMapPopupsAdventurePopupViewBase
    {
        public RewardLevelMapChallengeView(Node root, IViewFactory viewFactory) : base(root)
        {
            PopupHolder = viewFactory.CreateView<LevelUpMapPopupsPopupHolderViewBase>();

            var parent = root.Parent;
            root.Parent.RemoveChild(root);

            PopupHolder.PopupHolder.AddChild(root);

            parent.AddChild(PopupHolder);
        }

        public LevelUpMapPopupsPopupHolderViewBase PopupHolder { get; }
    }
}
