/*
 * Operation for the restore-purchase popup, returning true if the user agrees to restore. It keeps
 * the subscriptions given at construction and passes them to the controller right after
 * base.OnCreated. The back key counts as a refusal.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.Shop.UI
{
	public class RestorePurchasePopupOperation : PopupOperation<RestorePurchasePopupController, RestorePurchasePopupView, bool>
	{
		private readonly UserWithSubscriptions _userWithSubscriptions;

		public RestorePurchasePopupOperation(UserWithSubscriptions userWithSubscriptions, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
			_userWithSubscriptions = userWithSubscriptions;
		}
	
		protected override void OnCreated()
		{
			base.OnCreated();
			Controller.SetupSubscription(_userWithSubscriptions);
		}

		public override bool HandleBackKey()
		{
			// Back behaves like No and close, so any way out other than Yes yields false.
			Complete(false);
			return true;
		}
    }
}
