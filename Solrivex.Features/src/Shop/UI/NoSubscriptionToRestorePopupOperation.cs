/*
 * Operation for the no-subscription-to-restore popup, with no result value. The back key completes
 * it just like the buttons and returns true to mark the key as handled.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
	public class NoSubscriptionToRestorePopupOperation : PopupOperation<NoSubscriptionToRestorePopupController, NoSubscriptionToRestorePopupView, VoidType>
	{
		public NoSubscriptionToRestorePopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
		}

		public override bool HandleBackKey()
		{
			Complete(VoidType.Value);
			return true;
		}
	}
}
