/*
 * Drives the relogin warning popup: Try Again completes the operation with Ok and Close completes
 * it with Cancel.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Login
{
	public class FacebookReloginWarningController : OperationControllerBase<FacebookReloginWarningOperation, FacebookReloginWarningView>
	{
		public FacebookReloginWarningController(FacebookReloginWarningView view, FacebookReloginWarningOperation operation)
			: base(view, operation)
		{
		}

		protected override void OnInitialize()
		{
			View.TryAgainBtnClicked += OkClicked;
			View.CloseBtnClicked += CloseClicked;
		}

		protected override void OnStop()
		{
			View.TryAgainBtnClicked -= OkClicked;
			View.CloseBtnClicked -= CloseClicked;
		}

		void OkClicked()
		{
			Operation.Complete(OkCancelResult.Ok);
		}

		void CloseClicked()
		{
			Operation.Complete(OkCancelResult.Cancel);
		}

		/// <summary>
		/// FacebookReloginWarningOperation calls this right after the controller and view are
		/// created, to pass the user name through to the view.
		/// </summary>
		public void SetEnteredUser(string newUser)
		{
			View.SetName(newUser);
		}
	}
}
