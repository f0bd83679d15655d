/*
 * Operation for the subscription info popup, with no result value. It stores the subscription type
 * given at construction and passes it to the controller right after base.OnCreated. The back key
 * completes the popup and reports the key as handled.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Shop.UI
{
	public class SubscriptionInfoPopupOperation : PopupOperation<SubscriptionInfoPopupController, SubscriptionInfoPopupView, VoidType>
    {
	    private readonly SubscriptionType _type;

		public SubscriptionInfoPopupOperation(SubscriptionType type, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
	        _type = type;
		}

		protected override void OnCreated()
		{
			base.OnCreated();
			Controller.SetupType(_type);
		}

		public override bool HandleBackKey()
		{
			Complete(VoidType.Value);
			return true;
		}
	}
}
