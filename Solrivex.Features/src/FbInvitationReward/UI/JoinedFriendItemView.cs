/*
 * Scroll item showing one joined friend's name and avatar, exposing itself as its only view.
 * SetData may be called before or after initialization: if before, the model is stored and applied
 * in OnInitialize; if after, the view updates at once.
 */
namespace Solrivex.Features.FbInvitationReward.UI
{
    using System.Collections.Generic;
    using Solrivex.BaseViews.Popups;
    using Solrivex.Common.Util;
    using Pulse;
    using Pulse.MVC;
    using Pulse.Scene;

    public class JoinedFriendItemView : PopupsFriendLevelUpFriendsListItemViewBase, IScrollItem<JoinedFriendModel>
    {
        private readonly Node[] _views;

        public JoinedFriendModel Model { get; private set; }

        public JoinedFriendItemView(Node root) : base(root)
        {
            _views = new Node[]
            {
                this
            };
        }

        /// <summary>
        /// The avatar holder's bounds, which the popup reads from a measuring instance to size
        /// avatar requests.
        /// </summary>
        public Size AvatarSize => _userAva.BoundingRect.Size;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (Model != null)
            {
                SetData(Model);
            }
        }

        public void SetData(JoinedFriendModel data)
        {
            Model = data;
            if (IsInitialized)
            {
                UpdateView(data);
            }
        }

        private void UpdateView(JoinedFriendModel data)
        {
            NameTxt.Text = data.User.SafeDisplayName();
            // Attaching the avatar is marshalled to the game context. Only an icon with no parent
            // is attached, so a node already placed elsewhere is not moved and the current avatar
            // stays in place.
            ContextMarshaller.MarshalAsync(Game, () => {
                if (data.Icon != null && data.Icon.Parent == null)
                {
                    _userAva.RemoveAllChildren();
                    _userAva.AddChild(data.Icon);
                }
            });
        }

        public IReadOnlyList<Node> Views => _views;

        public Size ItemSize => BoundingRect.Size;
    }
}
