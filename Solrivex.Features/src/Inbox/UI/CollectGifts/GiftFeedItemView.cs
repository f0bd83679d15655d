/*
 * Scroll item view shared by received gifts and gift requests. It shows the avatar icon, the name
 * and, for received gifts, the gift value. A model set before initialization is stored and applied
 * from OnInitialize. SetDataInternal moves the model's Icon node into the avatar container and
 * picks a text mode from the model type.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
	public class GiftFeedItemView : LobbyGiftFeedItemViewBase, IScrollItem<CollectGiftModel>, IScrollItem<RequestGiftModel>, IGiftFeedItemView
	{
        private readonly Node[] _views;

        private GiftFeedModelBase _model;

        /// <summary>
        /// Static counter shared by all instances; each constructor copies it into _id and then
        /// increments it, so ids follow construction order starting at 0.
        /// </summary>
        private static int _idCounter = 0;
        private int _id = 0;

        public GiftFeedItemView(Node root) : base(root)
        {
            _views = new Node[1];
            _views[0] = this;
            _id = _idCounter;
            _idCounter++;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (_model != null)
            {
                SetDataInternal(_model);
            }
        }

        private void SetDataInternal(GiftFeedModelBase data)
        {
            // A null model clears the avatar but leaves the texts and the stored model as they
            // were.
            if (data == null)
            {
                _userAva.RemoveAllChildren();
                return;
            }
            
            // The icon is reattached when the model changes, or when the avatar container is
            // empty, for example after a null call cleared it.
            if (_model != data || _userAva.Children.Count == 0)
            {
                _userAva.RemoveAllChildren();
                if (data.Icon != null)
                {
                    // The icon is detached from whatever parent it currently has before it is
                    // added here.
                    data.Icon.Parent?.RemoveChild(data.Icon);
                    _userAva.AddChild(data.Icon);
                }
            }

            _model = data;

            // The sent mode is applied first as the default; the request and no-avatar modes below
            // override it.
            TextMode_sent();
            NameDisplayHelper.SetNameText(_nameText, data.Name);
            
            if (data is RequestGiftModel)
            {
                TextMode_requests();
            }
            else
            {
                // No-avatar mode is chosen by an empty name, not by a missing icon.
                if (string.IsNullOrEmpty(data.Name))
                {
                    TextMode_sent_no_avatar();
                }

                // Any model that is not a RequestGiftModel is read through a cast to
                // CollectGiftModel to get the gift value.
                _infoText.Text = NumberFormatter.Format(((CollectGiftModel)data).Gift.Value, 2);
            }
        }

        public void SetData(CollectGiftModel data)
        {
            if (!IsInitialized)
            {
                _model = data;
            }
            else
            {
                SetDataInternal(data);
            }
        }
        
        public void SetData(RequestGiftModel data)
        {
            if (!IsInitialized)
            {
                _model = data;
            }
            else
            {
                SetDataInternal(data);
            }
        }

        public IReadOnlyList<Node> Views => _views;

        public Size ItemSize => _root.BoundingRect.Size;

        public Size AvatarSize => _userAva.BoundingRect.Size;
        
        public GiftFeedModelBase Data => _model;
        
        public Vector2D ButtonPosition => _acceptBtn.GetNodeCenter();
	}
}
