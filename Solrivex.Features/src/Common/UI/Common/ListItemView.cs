/*
 * A scroll-list row for a selectable friend or gift recipient, showing a two-line name, a checkbox
 * and an avatar icon. SetData stores the model but fills the widgets only once the view is
 * initialized. OnInitialize replays the stored model, so data can arrive before or after
 * initialization. Checkbox clicks write the new state back into the model's Selected flag.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.InvitePopup.UI;
using Pulse;
using Pulse.MVC;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Features.Common.UI.Common
{
    public class ListItemView : ListItemViewBase, IScrollItem<InviteFriendsModel>, IScrollItem<SendGiftModel>
    {
        /// <summary>
        /// A one-element array holding this row. Views returns it, so no new list is built on each
        /// call.
        /// </summary>
        private readonly Node[] _tempList;
        private SelectableModelBase _model;
        private readonly TextureNode _icon;

        public ListItemView(Node root)
            :base(root)
        {
            _tempList = new Node[1];
            _icon = new TextureNode(Game, ContentManager);
            _icon.TextureRenderer.StretchMode = StretchMode.Fit;
            _icon.DrawOrder = 10;
            // The icon is sized to the avatar frame only once, here in the constructor.
            _icon.TextureRenderer.Size = _userAva.BoundingRect.Size;
            _userAva.AddChild(_icon);

            _tempList[0] = this;
        }

        public Size AvatarSize
        {
            get { return _userAva.BoundingRect.Size; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Replays a model that arrived before initialization, when the widgets could not yet
            // be filled.
            if (_model != null)
            {
                SetData(_model);
            }
        }

        protected override void OnSelectChbClicked()
        {
            sound_sound();

            if (_model != null)
            {
                // Copies the checkbox's pressed state into the model, so the selection is held in
                // the model and not only in the widget.
                _model.Selected = _selectChb.Down;
            }
            base.OnSelectChbClicked();
        }

        /// <summary>
        /// Dispatches on the runtime type. A model of any other SelectableModelBase type is stored
        /// nowhere and ignored.
        /// </summary>
        private void SetData(SelectableModelBase model)
        {
            if (model is InviteFriendsModel)
            {
                SetData((InviteFriendsModel) model);
            }
            else if (model is SendGiftModel)
            {
                SetData((SendGiftModel) model);
            }
        }

        public void SetData(InviteFriendsModel model)
        {
            _model = model;
            // Before initialization only the model is kept. OnInitialize calls back through the
            // private SetData to fill the widgets.
            if (IsInitialized)
            {
                string name1, name2;
                NameDisplayHelper.SplitNameInTwo(model.User.FullName, out name1, out name2);
                
                NameDisplayHelper.SetNameText(_nameText_0, name1);
                NameDisplayHelper.SetNameText(_nameText_1, name2);

                _selectChb.Down = model.Selected;
                // Removes the previous model's icon before the new one is attached.
                _icon.RemoveAllChildren();
                if (model.Icon != null)
                {
                    // The icon is detached from its current parent, which may be another row,
                    // before it is added under this row's icon node.
                    model.Icon.Parent?.RemoveChild(model.Icon);
                    _icon.AddChild(model.Icon);
                }
            }
        }

        public void SetData(SendGiftModel model)
        {
            _model = model;
            if (IsInitialized)
            {
                string name1, name2;
                NameDisplayHelper.SplitNameInTwo(model.Name, out name1, out name2);
                
                NameDisplayHelper.SetNameText(_nameText_0, name1);
                NameDisplayHelper.SetNameText(_nameText_1, name2);

                _selectChb.Down = model.Selected;
                _icon.RemoveAllChildren();
                if (model.Icon != null)
                {
                    model.Icon.Parent?.RemoveChild(model.Icon);
                    _icon.AddChild(model.Icon);
                }
            }
        }

        /// <summary>
        /// The row presents itself as its only node in the scroll list.
        /// </summary>
        public IReadOnlyList<Node> Views
        {
            get { return _tempList; }
        }

        public Size ItemSize
        {
            get { return _root.BoundingRect.Size; }
        }
    }
}
