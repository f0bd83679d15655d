/*
 * Wraps the piggy popup's node tree in a separately created popup holder and adds a new piggy view
 * under its video holder.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    using BaseViews;
    using Common.View;
    using Pulse.Scene;

    public class PiggyBankFullPopupView : LevelUpMapPopupsPiggyPopupsViewBase
    {
        public PiggyBankFullPopupView(Node root, IViewFactory viewFactory) : base(root)
        {
            PopupHolder = viewFactory.CreateView<LevelUpMapPopupsPopupHolderViewBase>();

            // Root is detached and placed inside the holder's PopupHolder node, and the holder
            // takes root's place under the old parent, so root must have a parent here.
            var parent = root.Parent;
            root.Parent.RemoveChild(root);

            PopupHolder.PopupHolder.AddChild(root);

            parent.AddChild(PopupHolder);

            PiggyView = viewFactory.CreateView<LevelUpMapPiggyPiggyViewBase>();
            PiggyVideoHolder.AddChild(PiggyView);
        }

        public LevelUpMapPopupsPopupHolderViewBase PopupHolder { get; }
        public LevelUpMapPiggyPiggyViewBase PiggyView { get; }
    }
}
