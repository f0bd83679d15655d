/*
 * View for the unlock-game popup that places the chosen game icon into one of three holders,
 * sizing or positioning it for its holder, and exposes the sharing checkbox and second close
 * button to the controller.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Pulse;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.LevelUp.UI
{
    public class UnlockGameView : PopupsPopupsUnlockNewGameViewBase
    {
        private readonly IViewFactory _viewFactory;

        public UnlockGameView(Pulse.Scene.Node root, IViewFactory viewFactory) : base(root)
        {
            _viewFactory = viewFactory;
        }

        public bool SharingChecked => _shareCbx.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // ShowSharingCheckbox can be reached from a background continuation, so the checkbox
            // update goes through Game.MarshalAsync.
            Game.MarshalAsync(() =>
            {
                _shareCbx.StateMachine.SendEvent(new ParamEvent<string>("up"));
                _shareCbx.Down = sharingDefault;
            });
        }

        public void SetSpecialIcon(Node icon)
        {
            // Special icons replace the background and are sized to the large game holder.
            _background.Hidden = true;

            IconController.UpdateIconSize(_gameHolder, icon);

            _gameHolder.AddChild(icon);
        }

        public void SetSmallTileIcon(Node icon)
        {
            // Tile icons lose their mask and are sized to the small holder before being added.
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
            // Wide sizes are placed by hand inside the game holder; other size types are added at
            // their current position.
            if (sizeType == "2x1" || sizeType == "2x2")
            {
                // The temporary tile view is only used to measure the tile size and is disposed by
                // the using block.
                using (var iconView = _viewFactory.CreateView<TileGameIconView>())
                {
                    var size = iconView.GetSize(sizeType);
                    // Centers the icon horizontally. For example, a holder width of 600 and a tile
                    // width of 400 give posX 100.
                    var posX = _gameHolder.BoundingRect.Width / 2 - size.Width / 2;
                    // Vertical offset matches the small holder for "2x1" and the featured holder
                    // for "2x2", measured from the game holder.
                    var posY = sizeType == "2x1"
                        ? _icon_holder.TransformModel.Position.Y - _gameHolder.TransformModel.Position.Y
                        : _featuredicon_holder.TransformModel.Position.Y - _gameHolder.TransformModel.Position.Y;

                    icon.TransformModel.Position = new Vector2D(
                        posX,
                        posY);
                }
            }

            icon.RemoveMask();
            // Texture icons are switched to Fill stretch mode.
            if (icon is TextureRendererNode)
                ((TextureRendererNode) icon).TextureRenderer.StretchMode = StretchMode.Fill;

            _gameHolder.AddChild(icon);
        }

        public void ClickClose2Btn()
        {
            // Lets the auto-close timer press this button so it takes the same CloseClicked path
            // as a tap.
            _closeBtn2.DoClick();
        }
    }
}
