/*
 * Fills a two-slot account chooser popup. Slot 0 shows the previous user and slot 1 the new one,
 * each with name, balance, level, experience and an avatar icon.
 */
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.BaseViews.Popups;

namespace Solrivex.Features.Login
{
	public class FacebookLocalAmbiguityView : PopupsPopupsSelectUserToLoginSAViewBase
	{
		public FacebookLocalAmbiguityView(Node root)
			: base(root)
		{ }

		/// <summary>
		/// The controller requests both icons at this size, but it is measured from the slot-1
		/// avatar only.
		/// </summary>
		public Size AvatarSize => this._user1avatar.BoundingRect.Size;

		protected override void OnInitialize()
		{
			base.OnInitialize();
		}

		public bool User1Active
		{
			get { return _user1.Down; }
			// Each set puts the two toggles in opposite states. The getter reads slot 1 only.
			set
			{
				_user1.Down = value;
				_user0.Down = !value;
			}
		}


		public void SetPreviousUser(UserDTO user)
		{
			this._user0NameText.SetNameText(user.SafeDisplayName());
			this._user0BalansText.Text = NumberFormatter.Format(user.Balance);
			this._user0LevelText.Text = NumberFormatter.Format(user.Level);
			this._user0XpText.Text = NumberFormatter.Format(user.Experience);
		}

		public void SetNewUser(UserDTO user)
		{
			this._user1NameText.SetNameText(user.SafeDisplayName());
			this._user1BalansText.Text = NumberFormatter.Format(user.Balance);
			this._user1LevelText.Text = NumberFormatter.Format(user.Level);
			this._user1XpText.Text = NumberFormatter.Format(user.Experience);
		}

		public void SetPreviousIcon(Node icon)
		{
			this.MarshalAsync(() =>
			{
				// MarshalAsync defers the swap, since callers may run on a thread-pool
				// continuation after ConfigureAwait(false). A null icon, or one already attached
				// to a parent, is ignored. Otherwise the slot's old children are removed so that
				// only the new icon remains.
				if (icon != null && icon.Parent == null)
				{

					this._user0avatar.RemoveAllChildren();
					this._user0avatar.AddChild(icon);
				}
			});
		}

		public void SetNewIcon(Node icon)
		{
			this.MarshalAsync(() =>
			{
				if (icon != null && icon.Parent == null)
				{
					this._user1avatar.RemoveAllChildren();
					this._user1avatar.AddChild(icon);
				}
			});
		}
	}
}
