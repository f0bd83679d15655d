/*
 * Scroll item for picking a gift recipient: it shows the name, the avatar icon and a selection
 * checkbox tied to the model's Selected flag. A model set before initialization is stored and
 * applied from OnInitialize. Once initialized, SetData moves the model's icon into the avatar
 * container, scaled to fit. It also sets the checkbox's touchability and visual state from the
 * model's Disabled flag.
 */
using Pulse;
using Pulse.Scene;
using System;
using Pulse.MVC;
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;
using Solrivex.BaseViews;
using Solrivex.Common.Util;

namespace Solrivex.Features.Inbox.UI.SendGifts
{
    public class SendListItem : LobbySendListItemViewBase, IScrollItem<SendGiftModel>
    {
		private readonly TextureNode _icon;
        private readonly Node[] _tempList;

        private SelectableModelBase _model;

        public SendListItem(Node root) : base(root)
        {
            _tempList = new Node[1];

            _userAva.AddChild(_icon);

	        _tempList[0] = this;
        }

        public Size AvatarSize => _userAva.BoundingRect.Size;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (_model != null)
	        {
		        SetData(_model);
	        }
        }

        /// <summary>
        /// The model's Selected flag is updated from the checkbox before the base handler runs.
        /// </summary>
        protected override void OnSelectChbClicked()
        {
            base.sound_sound();
            if (_model != null)
            {
                _model.Selected = _selectChb.Down;
            }
            base.OnSelectChbClicked();
        }

        private void SetData(SelectableModelBase model)
        {
            if (model is SendGiftModel)
            {
                SetData((SendGiftModel)model);
            }
        }

        public void SetData(SendGiftModel model)
        {
            // The avatar container is cleared only when a different model arrives, and it is
            // refilled below only on an initialized view.
            if (_model != model)
            {
                _userAva.RemoveAllChildren();
            }
            _model = model;
           
            if (IsInitialized)
            {
                String name = string.Empty;
                NameDisplayHelper.SetNameText(_nameText_0, model.Name);
                // The second name text is set to an empty string.
                NameDisplayHelper.SetNameText(_nameText_1, name);

				// The icon is moved only if it is not already under the avatar container, and it
				// is scaled so its bounding rectangle matches AvatarSize. Example: a 128-wide icon
				// in a 64-wide avatar gets an x scale of 0.5.
				if (_model.Icon != null && _model.Icon.Parent != _userAva)
				{
					_model.Icon.Parent?.RemoveChild(_model.Icon);
					_model.Icon.TransformModel.Scale = new Vector2D((float)AvatarSize.Width / _model.Icon.BoundingRect.Width, (float)AvatarSize.Height / _model.Icon.BoundingRect.Height);
					_userAva.AddChild(_model.Icon);
				}

				// Disabled models get a non-touchable checkbox in its dis state; all other models
				// get a touchable checkbox in its up state.
				if (model.Disabled)
                {
                    _selectChb.IsTouchable = false;
                    SelectChb_dis_Sync(false);    
                }
                else
                {
                    _selectChb.IsTouchable = true;
                    SelectChb_up_Sync(false);
                }
               
                // The checkbox's Down state is set from the model last, after the visual state
                // sync.
                _selectChb.Down = model.Selected;                
            }
        }

        public IReadOnlyList<Node> Views => _tempList;

        public Size ItemSize => _root.BoundingRect.Size;
    }
}
