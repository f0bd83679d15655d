/*
 * Controls the popup telling the user that the platform does not support subscriptions. Close and
 * OK both complete the operation. The support button opens customer support and leaves the popup
 * open.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using System.Threading.Tasks;

namespace Solrivex.Features.Shop.UI
{
	public class PlatformDoesNotSupportSubscriptionsController : OperationControllerBase<PlatformDoesNotSupportSubscriptionsOperation, PlatformDoesNotSupportSubscriptionsView>
	{
		private readonly ICustomerSupport _customerSupport;

		public PlatformDoesNotSupportSubscriptionsController(PlatformDoesNotSupportSubscriptionsView view, PlatformDoesNotSupportSubscriptionsOperation operation, ICustomerSupport customerSupport) : base(view, operation)
		{
			_customerSupport = customerSupport;
		}

		protected override void OnInitialize()
		{
			SetupActionEventHandler(action => View.CloseBtnClicked += action, action => View.CloseBtnClicked -= action, CloseClicked);
			SetupActionEventHandler(action => View.OkBtnClicked += action, action => View.OkBtnClicked -= action, CloseClicked);
			// Support uses the Task-returning variant because ICustomerSupport.Open returns a
			// Task.
			SetupEventHandler(action => View.AskSupportBtnClicked += action, action => View.AskSupportBtnClicked -= action, SupportClicked);
		}

		private Task SupportClicked()
		{
			// Returns the task without awaiting it here. The operation is not completed, so the
			// popup stays open.
			return _customerSupport.Open();
		}

		private void CloseClicked()
		{
			Operation.Complete(VoidType.Value);
		}
	}
}
