/*
 * Shows a player's avatar in a scene node that starts hidden and becomes visible once any of the
 * three setters runs. A standalone avatar picks one of six preset states from a numeric user id. A
 * Facebook avatar switches to the "avatar_fb" state and places the given texture under _avatarFB.
 * A scene avatar switches to "avatar_custom" and places the given node under _avatarCustom. Every
 * state change runs inside ContextMarshaller.MarshalAsync on Game.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Features.Avatars
{
    public class AvatarSceneView : AvatarsPlayerAvatarsViewBase
    {
        private TextureNode _icon;

        public AvatarSceneView(Node root) : base(root)
        {
            // The root stays hidden until a setter has picked an avatar state, so no state shows
            // before then.
            _root.Visible = false;
            BoundingRect = _root.BoundingRect;
        }

        public void SetStandaloneAvatar(UserDTO user)
        {
            SetStandaloneAvatar(user.UserId);
        }

        public void SetStandaloneAvatar(string userId)
        {
            // The id is converted here, before marshaling, so a non-numeric or negative id throws
            // to the caller and the marshaled work is never queued.
            var avatarIndex = GetSaAvatarIndexByUserId(userId);
            var stateName = "avatar_" + avatarIndex;
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event is sent only when that state is not already active, so a repeat call
                // with the same user changes nothing.
                if (!_root.StateMachine.AnyActiveState(st => st.Id == stateName))
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>(stateName));    
                }
                _root.Visible = true;
            });
        }

        private int GetSaAvatarIndexByUserId(string userId)
        {
            // The id must parse as an unsigned 64-bit number, and the remainder picks one of six
            // states, 0 to 5; for example "13" gives 13 % 6 = 1, which becomes "avatar_1".
            return (int)(System.Convert.ToUInt64(userId) % 6ul);
        }

        public void SetFacebookAvatar(Texture2D icon)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Unlike the standalone path, this event is sent on every call, and old children
                // are always cleared, so a null icon leaves the Facebook slot empty.
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb"));
                _avatarFB.RemoveAllChildren();
                if (icon != null)
                {
                    // _icon keeps only the most recently created icon node.
                    _icon = new TextureNode(Game, ContentManager);
                    _icon.TextureRenderer.StretchMode = StretchMode.Fit;
                    _icon.DrawOrder = 10;
                    _icon.TextureRenderer.Size = new Size(icon.Width, icon.Height);
                    _icon.TextureRenderer.Texture = icon;
                    _avatarFB.AddChild(_icon);
                }
                _root.Visible = true;
            });
        }

        public Size AvatarSize
        {
            get { return _root.BoundingRect.Size; }
        }

        public void SetSceneAvatar(Node avatarView)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.SendEventIfNeeded("avatar_custom");
                // A null view keeps whatever custom avatar was attached before, while still
                // switching state and showing the root.
                if(avatarView != null)
                {
                    _avatarCustom.RemoveAllChildren();
                    _avatarCustom.AddChild(avatarView);
                }
                _root.Visible = true;
            });
        }
    }
}
