/*
 * Places the unlock popup's game icon into one of three holder nodes according to its kind.
 * Special icons hide the background and go into the game holder, and small and tall tiles go into
 * their own holders. Any other size goes into the game holder, where 2x1 and 2x2 icons are
 * positioned by hand.
 */
using System.Runtime.InteropServices.ComTypes;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.UnlockMachines
{
    public class UnlockGameView : UnlockNewGameViewBase
    {
        private readonly IViewFactory _viewFactory;

        public UnlockGameView(Node root, IViewFactory viewFactory) : base (root)
        {
            _viewFactory = viewFactory;
        }

        public void SetSpecialIcon(Node icon)
        {
            _background.Hidden = true;
            // The icon is sized against the game holder before it is added there.
            IconController.UpdateIconSize(_gameHolder, icon);
            _gameHolder.AddChild(icon);
        }

        public void SetSmallTileIcon(Node icon)
        {
            // The mask is removed before the icon is sized against the small holder and added to
            // it.
            icon.RemoveMask();
            IconController.UpdateIconSize(_icon_holder, icon);
            _icon_holder.AddChild(icon);
        }

        public void SetTallTileIcon(Node icon)
        {
            icon.RemoveMask();
            IconController.UpdateIconSize(_featuredicon_holder, icon);
            _featuredicon_holder.AddChild(icon);
        }

        public void SetUnspecifiedTileIcon(Node icon, string sizeType)
        {
            // For these sizes, x centres the tile in the game holder, and y lines it up with the
            // small holder for 2x1 or the tall holder for 2x2. For example, a holder 400 wide and
            // a tile 200 wide give x = 400/2 - 200/2 = 100.
            if (sizeType == "2x1" || sizeType == "2x2")
            {
                // A temporary tile view is created only to read the size for this type, and it is
                // disposed afterwards.
                using (var tileView = _viewFactory.CreateView<TileGameIconView>())
                {
                    var tileSize = tileView.GetSize(sizeType);
                    var x = _gameHolder.BoundingRect.Width / 2 - tileSize.Width / 2;
                    var y = sizeType == "2x1"
                        ? _icon_holder.TransformModel.Position.Y - _gameHolder.TransformModel.Position.Y
                        : (_featuredicon_holder.TransformModel.Position.Y - _gameHolder.TransformModel.Position.Y);
                    icon.TransformModel.Position = new Pulse.Vector2D(x, y);
                }
            }
            icon.RemoveMask();
            var texNode = icon as TextureRendererNode;
            if (texNode != null)
            {
                // Texture nodes have their stretch mode set to Default; nodes of any other type
                // are added unchanged.
                texNode.TextureRenderer.StretchMode = Pulse.Renderers.StretchMode.Default;
            }
            _gameHolder.AddChild(icon);
        }
    }
}
