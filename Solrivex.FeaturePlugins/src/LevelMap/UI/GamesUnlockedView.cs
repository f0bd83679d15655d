/*
 * Re-parents the unlock popup into a popup holder. It creates the holder view and detaches its own
 * root from the scene. It then puts that root inside the holder's PopupHolder node and adds the
 * holder to the scene in its place.
 */
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class GamesUnlockedView : LevelUpMapPopupsUnlockPopupViewBase
    {
        public GamesUnlockedView(Node root, IViewFactory viewFactory) : base(root)
        {
            PopupHolder = viewFactory.CreateView<LevelUpMapPopupsPopupHolderViewBase>();
            // The parent is read before RemoveChild so the scene can still be reached after the
            // root is detached.
            var levelMapScene = root.Parent;
            root.Parent.RemoveChild(root);
            PopupHolder.PopupHolder.AddChild(root);
            levelMapScene.AddChild(PopupHolder);
        }

        public LevelUpMapPopupsPopupHolderViewBase PopupHolder { get; }
    }
}
