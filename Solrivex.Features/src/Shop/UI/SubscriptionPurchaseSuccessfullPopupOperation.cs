/*
 * Operation for the purchase-success popup, with no result value. The back key completes it like
 * the close and OK buttons and returns true to mark the key as handled.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
	public class SubscriptionPurchaseSuccessfullPopupOperation : PopupOperation<SubscriptionPurchaseSuccessfullPopupController, SubscriptionPurchaseSuccessfullPopupView, VoidType>
	{
		public SubscriptionPurchaseSuccessfullPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
		}

		public override bool HandleBackKey()
		{
			Complete(VoidType.Value);
			return true;
		}
	}
}
