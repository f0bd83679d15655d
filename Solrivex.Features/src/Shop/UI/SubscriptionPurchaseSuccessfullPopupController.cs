/*
 * Controls the popup shown after a subscription purchase succeeds. On initialize it wires close
 * and OK to complete the operation. It then asks the subscription manager whether Prime is active
 * and shows the premium or standard presentation, logging which one it chose.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Shop.Services;
using MetroLog;

namespace Solrivex.Features.Shop.UI
{
	public class SubscriptionPurchaseSuccessfullPopupController : OperationControllerBase<SubscriptionPurchaseSuccessfullPopupOperation, SubscriptionPurchaseSuccessfullPopupView>
	{
		private readonly ISubscriptionManager _subscriptionManager;
		public SubscriptionPurchaseSuccessfullPopupController(SubscriptionPurchaseSuccessfullPopupView view, SubscriptionPurchaseSuccessfullPopupOperation operation, ISubscriptionManager subscriptionManager) : base(view, operation)
		{
			_subscriptionManager = subscriptionManager;
		}

		protected override void OnInitialize()
		{
			SetupActionEventHandler(action => View.CloseBtnClicked += action, action => View.CloseBtnClicked -= action, CloseClicked);
			SetupActionEventHandler(action => View.OkBtnClicked += action, action => View.OkBtnClicked -= action, CloseClicked);
			// Any state without Prime falls to the standard branch, including when no subscription
			// is active at all.
			if (_subscriptionManager.HasSubscription(SubscriptionType.Prime))
			{
				Log.Info("Display prime");
				View.SetupPremium();
			}
			else
			{
				Log.Info("Display basic");
				View.SetupStandard();
			}
		}

		private void CloseClicked()
		{
			Operation.Complete(VoidType.Value);
		}

		/// <summary>
		/// Static logger shared by every instance and named after the class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SubscriptionPurchaseSuccessfullPopupController));
    }
}
