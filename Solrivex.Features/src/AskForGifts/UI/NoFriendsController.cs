/*
 * Controller for the no-friends popup. It wires the invite and close buttons on initialize and
 * unwires them on stop. Invite completes the operation with Invite, and close completes it with
 * Cancel.
 */
using Solrivex.Common.Controllers;
using System;

namespace Solrivex.Features.AskForGifts.UI
{
	public class NoFriendsController : OperationControllerBase<NoFriendsOperation, NoFriendsView>
	{
		public NoFriendsController(NoFriendsView view, NoFriendsOperation operation) : base(view, operation)
		{
		}

		protected override void OnInitialize()
		{
			base.View.InviteBtnClicked += new Action(this.InviteClicked);
			base.View.CloseBtnClicked += new Action(this.CloseClicked);
		}

		protected override void OnStop()
		{
			// Each handler is removed with a new delegate of the same target and method, which
			// matches and removes the one added in OnInitialize.
			base.View.InviteBtnClicked -= new Action(this.InviteClicked);
			base.View.CloseBtnClicked -= new Action(this.CloseClicked);
		}

		private void InviteClicked()
		{
			base.Operation.Complete(AskForGiftResult.Invite);
		}

		private void CloseClicked()
		{
			base.Operation.Complete(AskForGiftResult.Cancel);
		}
	}
}
