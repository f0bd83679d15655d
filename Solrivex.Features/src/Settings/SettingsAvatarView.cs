/*
 * Shows a user avatar in the settings screen in one of three forms: a built-in standalone picture
 * picked by a state of the root state machine, a texture drawn in an icon node, or a separate
 * scene node placed in the same frame. The constructor builds the icon node and places it inside
 * _avatarFB, so all the Facebook-style avatars share that frame. All public setters marshal their
 * work onto the game context through ContextMarshaller, so they may be called from other threads.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Settings
{
    public class SettingsAvatarView : AvatarsAvatarsViewBase
    {
        /// <summary>
        /// Created once in the constructor and reused for every texture, so SetFacebookAvatar only
        /// swaps its texture.
        /// </summary>
        private readonly TextureNode _icon;
        public SettingsAvatarView(Node root) : base(root)
        {
            _icon = new TextureNode(Game, ContentManager)
            {
                TextureRenderer =
                {
                    StretchMode = StretchMode.Fit
                },
                DrawOrder = 10
            };
            // Sizes the icon to the frame it is added to; with StretchMode.Fit the texture is
            // scaled to fit inside that size.
            _icon.TextureRenderer.Size = _avatarFB.BoundingRect.Size;

            _avatarFB.AddChild(_icon);
            // The view takes the root's bounds as its own.
            BoundingRect = _root.BoundingRect;
        }

        public void SetStandaloneAvatar(UserDTO user)
        {
            SetStandaloneAvatar(user.UserId);
        }

        public void SetStandaloneAvatar(string userId)
        {
            // The state name is computed before marshalling, so a userId that fails to convert
            // throws in the caller, not on the game context.
            int avatarIndex = GetSaAvatarIndexByUserId(userId);
            string targetState = $"avatar_{avatarIndex}";

            ContextMarshaller.MarshalAsync(base.Game, () =>
            {
                // The event is only sent when the target state is not already active, so calling
                // this again with the same user does nothing.
                if (!_root.StateMachine.AnyActiveState(st => st.Id == targetState))
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>(targetState));
                }
            });
        }

        int GetSaAvatarIndexByUserId(string userId)
        {
            // Maps a numeric id to one of six pictures, 0 to 5; for example userId "1234" gives
            // 1234 % 6 = 4, state "avatar_4". Convert.ToUInt64 returns 0 for null and throws for
            // text that is not a non-negative number that fits in 64 bits.
            return (int)(Convert.ToUInt64(userId) % 6);
        }

        public void SetFacebookAvatar(Texture2D icon)
        {
            ContextMarshaller.MarshalAsync(base.Game, () =>
            {
                if (!_root.StateMachine.AnyActiveState(st => st.Id == "avatar_fb"))
                {
                    // Switches to the avatar_fb state only when it is not active yet, then the
                    // texture is set in either case.
                    Root_avatar_fb();
                }

                _icon.TextureRenderer.Texture = icon;
            });
        }

        /// <summary>
        /// The root's size; SettingsController passes it when requesting the avatar icon node.
        /// </summary>
        public Size AvatarSize => _root.BoundingRect.Size;

        public void SetSceneAvatar(Node avatarView)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Moves to the avatar_fb state so the frame is shown, then hides the texture icon
                // so only the added node is visible.
                _root.SendEventIfNeeded("avatar_fb");
                _icon.Hidden = true;
                // Each call adds the given node as another child of the frame.
                _avatarFB.AddChild(avatarView);
            });
        }
    }
}
