/*
 * Shows a contest user's avatar in one of two ways. The first picks one of six preset avatar
 * states from the numeric user id. The second activates the avatar_fb state and puts a supplied
 * texture into an extra icon node that the constructor adds to the _avatarFB frame.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Contests.Dto;
using Pulse.Scene;

namespace Solrivex.Machines.Contests
{
    public class ContestAvatarView : Solrivex.BaseViews.Panels.Contests.PanelsContestsContestsavatarViewBase
    {
        private readonly TextureNode _icon;

        public ContestAvatarView(Node root) : base(root)
        {
            _icon = new TextureNode(Game, ContentManager)
            {
                TextureRenderer = {StretchMode = Pulse.Renderers.StretchMode.Fill, Size = _avatarFB.BoundingRect.Size},
                DrawOrder = 10
            };

            _avatarFB.AddChild(_icon);
        }

        public void SetStandaloneAvatar(ContestUserDTO user)
        {
            SetStandaloneAvatar(user.UserId);
        }

        public void SetStandaloneAvatar(string userId)
        {
            var avatarIndex = GetSaAvatarIndexByUserId(userId);
            var avatarState = "avatar_" + avatarIndex;

            _root.StateMachine.ActivateStateIfNeeded(avatarState);
        }

        private int GetSaAvatarIndexByUserId(string userId)
        {
            // Parses the id as an unsigned decimal number and takes the remainder by six, giving 0
            // to 5; for example "1234" gives 4 and the state avatar_4.
            return (int) (Convert.ToUInt64(userId) % 6);
        }

        public void SetFacebookAvatar(Pulse.Graphics.Texture2D icon)
        {
            _root.StateMachine.ActivateStateIfNeeded("avatar_fb");
            _icon.TextureRenderer.Texture = icon;
        }
    }
}
