/*
 * Shows the king's name, avatar and spin count on the machine panel. The constructor adds a
 * texture node inside the avatar slot, fitted to its size and drawn with order 10. DisplayKing
 * fills every field and then unhides the panel.
 */
using Solrivex.BaseViews.Panels.KingOfSlot;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Scene;

// ReSharper disable once CheckNamespace
namespace Solrivex.Machines.KingOfSlot
{
    public class KingOfSlotView : king_of_slotViewBase
    {
        private TextureNode _icon;

        public KingOfSlotView(Node root) : base(root)
        {
            _icon = new TextureNode(Game, ContentManager)
            {
                TextureRenderer = {StretchMode = StretchMode.Fit, Size = AvatarSize},
                DrawOrder = 10
            };
            _avatar.AddChild(_icon);
        }

        /// <summary>
        /// The controller requests the avatar icon at this size, matching the size of the texture
        /// node.
        /// </summary>
        public Size AvatarSize => _avatar.BoundingRect.Size;

        public void DisplayKing(Solrivex.Network.Api.Slots.Dto.KingOfSlot king, Texture2D icon, bool isStandAlone)
        {
            NameDisplayHelper.SplitNameInTwo(king.Name, out var line1, out var line2);

            NameDisplayHelper.SetNameText(_line1, line1);
            NameDisplayHelper.SetNameText(_line2, line2);
            
            _icon.TextureRenderer.Texture = icon;

            if (!isStandAlone)
            {
                kingBtn_up();
            }

            // Null spins show as 0, although the controller only calls this method for kings with
            // positive spins.
            _spinsCountText.Text = NumberFormatter.Format(king.Spins ?? 0);

            Hidden = false;
        }
    }
}
