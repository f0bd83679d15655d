/*
 * Controls the popup shown when there is no subscription to restore. The close and OK buttons go
 * to the same handler, which ends the popup.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.Features.Shop.UI
{
	public class NoSubscriptionToRestorePopupController : OperationControllerBase<NoSubscriptionToRestorePopupOperation, NoSubscriptionToRestorePopupView>
	{
		public NoSubscriptionToRestorePopupController(NoSubscriptionToRestorePopupView view, NoSubscriptionToRestorePopupOperation operation) : base(view, operation)
		{

		}

		protected override void OnInitialize()
		{
			SetupActionEventHandler(action => View.CloseBtnClicked += action, action => View.CloseBtnClicked -= action, CloseClicked);
			SetupActionEventHandler(action => View.OkBtnClicked += action, action => View.OkBtnClicked -= action, CloseClicked);
		}

		/// <summary>
		/// Completing the operation ends the popup, and VoidType.Value stands for the absence of a
		/// result.
		/// </summary>
		private void CloseClicked()
		{
			Operation.Complete(VoidType.Value);
		}
	}
}
