/*
 * Wraps the popup's root node in a new holder view: the root moves under the holder's inner node,
 * and the holder takes the root's place under its former parent.
 */
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class LevelMapCompletedView : LevelUpMapPopupsCompletedPopupViewBase
    {
        public LevelMapCompletedView(Node root, IViewFactory viewFactory) : base(root)
        {
            PopupHolder = viewFactory.CreateView<LevelUpMapPopupsPopupHolderViewBase>();

            // The parent is saved before the root is detached, so the holder can be attached to
            // that same parent.
            var rootParent = root.Parent;

            root.Parent.RemoveChild(root);

            PopupHolder.PopupHolder.AddChild(root);

            rootParent.AddChild(PopupHolder);
        }

        public LevelUpMapPopupsPopupHolderViewBase PopupHolder { get; }
    }
}
