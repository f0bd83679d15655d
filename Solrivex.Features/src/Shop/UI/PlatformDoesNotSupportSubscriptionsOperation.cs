/*
 * Operation for the unsupported-platform popup, with no result value. The back key completes it
 * like the close and OK buttons and returns true to mark the key as handled.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
	public class PlatformDoesNotSupportSubscriptionsOperation : PopupOperation<PlatformDoesNotSupportSubscriptionsController, PlatformDoesNotSupportSubscriptionsView, VoidType>
	{
		public PlatformDoesNotSupportSubscriptionsOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
		}

		public override bool HandleBackKey()
		{
			Complete(VoidType.Value);
			return true;
		}
	}
}
