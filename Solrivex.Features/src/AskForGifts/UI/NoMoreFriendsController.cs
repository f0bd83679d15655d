/*
 * Controller for the no-more-friends popup. Both the OK and close buttons go to one handler that
 * completes the operation with no value, and both are unsubscribed on stop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using System;

namespace Solrivex.Features.AskForGifts.UI
{
	public class NoMoreFriendsController : OperationControllerBase<NoMoreFriendsOperation, NoMoreFriendsView>
	{
		public NoMoreFriendsController(NoMoreFriendsView view, NoMoreFriendsOperation operation) : base(view, operation)
		{
		}

		protected override void OnInitialize()
		{
			base.View.OkBtnClicked += new Action(this.CloseClicked);
			base.View.CloseBtnClicked += new Action(this.CloseClicked);
		}

		protected override void OnStop()
		{
			base.View.OkBtnClicked -= new Action(this.CloseClicked);
			base.View.CloseBtnClicked -= new Action(this.CloseClicked);
		}

		private void CloseClicked()
		{
			base.Operation.Complete(VoidType.Value);
		}
	}
}
