/*
 * Represents one row of the friend list and accepts either SendGiftModel or InviteFriendsModel
 * data. The constructor places a fit-stretched texture node under the avatar. SetData stores the
 * model and, once the item is initialized, moves the model's icon into that node and copies the
 * name and selection state. If SetData is called before initialization, OnInitialize replays it
 * from the stored model. Clicking the checkbox writes the new state back to that model.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.InvitePopup.UI;
using Pulse;
using Pulse.MVC;
using Pulse.Renderers;
using Pulse.Scene;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Solrivex.Features.AskForGifts.UI
{
	public class GiftRequestItem : FriendItemViewBase, IScrollItem<SendGiftModel>, IScrollItem<InviteFriendsModel>, IScrollItem
	{
		/// <summary>
		/// A single-element array holding the item itself, exposed through Views.
		/// </summary>
		private readonly Node[] _views;

		private SelectableModelBase _model;

		private readonly TextureNode _icon;

		public IReadOnlyList<Node> Views
		{
			get
			{
				return this._views;
			}
		}

		/// <summary>
		/// Taken from the root bounds; AskForGiftsView uses this value for row height and column
		/// width.
		/// </summary>
		public Size ItemSize
		{
			get
			{
				return this._root.BoundingRect.Size;
			}
		}

		public Size AvatarSize
		{
			get
			{
				return this._userAva.BoundingRect.Size;
			}
		}

		public GiftRequestItem(Node root) : base(root)
		{
			this._views = new Node[]
			{
				this
			};
			this._icon = new TextureNode(base.Game, base.ContentManager);
			this._icon.TextureRenderer.StretchMode = StretchMode.Fit;
			this._icon.DrawOrder = 10;
			// The icon is sized to the avatar's bounds so the fit stretch scales textures into the
			// avatar frame.
			this._icon.TextureRenderer.Size = this._userAva.BoundingRect.Size;
			this._userAva.AddChild(this._icon);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			if (this._model != null)
			{
				if (this._model is SendGiftModel)
				{
					this.SetData((SendGiftModel)this._model);
				}
				if (this._model is InviteFriendsModel)
				{
					this.SetData((InviteFriendsModel)this._model);
				}
			}
		}

		protected override void OnSelectChbClicked()
		{
			base.sound_sound();
			if (this._model != null)
			{
				this._model.Selected = this._selectChb.Down;
			}
			base.OnSelectChbClicked();
		}

		public void SetData(SendGiftModel data)
		{
			this._model = data;
			if (!base.IsInitialized)
			{
				return;
			}
			this._icon.RemoveAllChildren();
			if (data.Icon != null)
			{
				// The icon is detached from any previous parent first, so a model's icon is moved
				// rather than shared when items are reused.
				data.Icon.Parent?.RemoveChild(data.Icon);
				this._icon.AddChild(data.Icon);
			}
			this._nameText.SetNameText(data.User.Name);
			this._selectChb.Down = data.Selected;
		}

		public void SetData(InviteFriendsModel data)
		{
			this._model = data;
			if (!base.IsInitialized)
			{
				return;
			}
			this._icon.RemoveAllChildren();
			if (data.Icon != null)
			{
				data.Icon.Parent?.RemoveChild(data.Icon);
				this._icon.AddChild(data.Icon);
			}
			// Invite rows show FullName, whereas gift rows show Name.
			this._nameText.SetNameText(data.User.FullName);
			this._selectChb.Down = data.Selected;
		}
	}
}
