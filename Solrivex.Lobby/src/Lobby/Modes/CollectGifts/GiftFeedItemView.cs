/*
 * Shows one gift feed row for either a collected gift or a gift request: the sender's icon, the
 * name, and a label whose state is switched to "sent" or "requests". Data that arrives before
 * initialization is stored in _model and applied in OnInitialize, so SetData and initialization
 * can happen in either order. The icon is a texture node added as a child of the avatar node. The
 * item lists itself as its only view and exposes its size, the avatar size and the center of the
 * accept button.
 */
namespace Solrivex.Lobby.Lobby.Modes.CollectGifts
{
    using System;
    using System.Collections.Generic;
    using BaseViews;
    using Common.Util;
    using Solrivex.Common.Scroll;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.MVC;
    using Pulse.Renderers;
    using Pulse.Resources;
    using Pulse.Scene;

    public class GiftFeedItemView : GiftFeedItemViewBase, IScrollItem<CollectGiftModel>, IScrollItem<RequestGiftModel>
    {
        private readonly Node[] _views;

        private GiftFeedModelBase _model;
        private readonly TextureNode _icon;
        private float _spacing;

        public GiftFeedItemView(Node root)
            : base(root)
        {
            // Holds a single node, which is this item, so a scroll treats the whole row as one
            // view.
            _views = new Node[1];

            _icon = new TextureNode(Game, ContentManager);
            _icon.TextureRenderer.StretchMode = StretchMode.Uniform;
            _icon.DrawOrder = 10;
            // The size is copied from the avatar's bounds once, at construction, so later changes
            // to the avatar's size don't resize the icon.
            _icon.TextureRenderer.Size = _userAva.BoundingRect.Size;

            _userAva.AddChild(_icon);

            _views[0] = this;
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
            _model = data;
            _icon.TextureRenderer.Texture = data.Icon;
            NameDisplayHelper.SetNameText(_nameText, data.Name);
            // The gap is measured once, from the right edge of the name to the label's x. For
            // example, a name at x 10 with width 50 and a label at 75 give a gap of 15. Once the
            // gap is 1 or more in magnitude it is kept, so later calls don't measure from a label
            // that has already been moved.
            _spacing = Math.Abs(_spacing) >= 1 ? _spacing : _textMode.TransformModel.Position.X - (_nameText.TransformModel.Position.X + _nameText.TextLineRenderer.Size.Width);

            // Places the label at the name's x plus its actual text width plus the gap, so it
            // follows names of any length. For example, 10 + 80 + 15 puts the label at 105.
            _textMode.TransformModel.Position = new Vector2D(_nameText.TransformModel.Position.X + _nameText.TextLineRenderer.TextBounds.Width + _spacing, _textMode.TransformModel.Position.Y);

            // Any model that is not a RequestGiftModel, including CollectGiftModel, puts the label
            // into the "sent" state.
            if (data is RequestGiftModel)
            {
                _textMode.StateMachine.SendEvent(new ParamEvent<string>("requests"));
            }
            else
            {
                _textMode.StateMachine.SendEvent(new ParamEvent<string>("sent"));
            }
        }

        public void SetData(CollectGiftModel data)
        {
            // Before initialization the model is only stored, and the last call wins. OnInitialize
            // applies it later.
            if (!IsInitialized)
            {
                _model = data;
                return;
            }

            SetDataInternal(data);
        }

        public void SetData(RequestGiftModel data)
        {
            if (!IsInitialized)
            {
                _model = data;
                return;
            }

            SetDataInternal(data);
        }

        public IReadOnlyList<Node> Views
        {
            get { return _views; }
        }

        public Size ItemSize
        {
            get
            {
                return _root.BoundingRect.Size;
            }
        }

        public Size AvatarSize
        {
            get
            {
                return _userAva.BoundingRect.Size;
            }
        }

        public GiftFeedModelBase Data
        {
            get
            {
                return _model;
            }
        }

        /// <summary>
        /// Position of center of the accept button
        /// </summary>
        public Vector2D ButtonPosition
        {
            get
            {
                return _acceptBtn.GetNodeCenter();
            }
        }
    }
}
