/*
 * Runs a popup that promotes the Prime subscription. On initialize it wires the close, benefits
 * and subscribe buttons, fills the view with the Prime option and the user's earlier-subscription
 * flag, and tracks that the popup opened. The operation completes in three cases: on close, after
 * a Prime purchase that reports Completed or ProbablyCompleted, or when the shop flow returns
 * while Prime is active. OnStop tracks the close after the base stop logic.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Shop.ClientEvents;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.Shop.UI
{
	public class NewSlotSubscriptionPromotionController : OperationControllerBase<NewSlotSubscriptionPromotionOperation, NewSlotSubscriptionPromotionView>
	{
		private readonly IFlowCoordinator _flowCoordinator;
		private readonly ISubscriptionManager _subscriptionManager;
		private readonly ISubscriptionClientEvents _subscriptionClientEvents;

		public NewSlotSubscriptionPromotionController(NewSlotSubscriptionPromotionView view, NewSlotSubscriptionPromotionOperation operation, IFlowCoordinator flowCoordinator, ISubscriptionManager subscriptionManager, ISubscriptionClientEvents subscriptionClientEvents) : base(view, operation)
		{
			_flowCoordinator = flowCoordinator;
			_subscriptionManager = subscriptionManager;
			_subscriptionClientEvents = subscriptionClientEvents;
		}

		protected override void OnInitialize()
		{
			// Close uses the plain action variant. Benefits and subscribe use SetupEventHandler
			// with Task-returning handlers. Each registration passes an add lambda and a remove
			// lambda for the same view event.
			SetupActionEventHandler(action => View.CloseBtnClicked += action, action => View.CloseBtnClicked -= action, CloseClicked);
			SetupEventHandler(action => View.BenefitsBtnClicked += action, action => View.BenefitsBtnClicked -= action, BenefitsClicked);
			SetupEventHandler(action => View.SubscribeBtnClicked += action, action => View.SubscribeBtnClicked -= action, SubscribeClicked);
			// The view is filled before the open event is tracked.
			RefreshSubscriptionView();
			_subscriptionClientEvents.TrackPremiumSlotPopupOpened();
		}

		private void RefreshSubscriptionView()
		{
			var standardSubscription = _subscriptionManager.GetSubscriptionOption(SubscriptionType.Prime);
			// HadSubscriptionBefore is nullable, and an unknown (null) value is treated as false.
			View.SetupSubscription(_subscriptionManager.Info.HadSubscriptionBefore ?? false, standardSubscription);
		}

		private async Task BenefitsClicked()
		{
			_subscriptionClientEvents.TrackViewBenefitsClick(SubscriptionInitiator.PremiumSlot);
			// Awaits the whole shop flow and then checks Prime again, so a purchase made inside
			// the shop also closes this popup. Without Prime, the popup stays open.
			await _flowCoordinator.ShowShop(PaymentPageInitiator.NewSlotSubscription, ShopPage.Subscriptions).ConfigureAwait(false);
			if (_subscriptionManager.HasSubscription(SubscriptionType.Prime))
			{
				Operation.Complete(VoidType.Value);
			}
		}

		private async Task SubscribeClicked()
		{
			_subscriptionClientEvents.TrackSubscribeClick(SubscriptionInitiator.PremiumSlot, SubscriptionType.Prime);
			var option = _subscriptionManager.GetSubscriptionOption(SubscriptionType.Prime);
			// WithInitiator returns a disposable scope, and the purchase is awaited inside it, so
			// the scope ends only after the purchase finishes.
			using (SubscriptionClientEvents.WithInitiator(SubscriptionInitiator.PremiumSlot))
			{
				var status = await _subscriptionManager.PurchaseSubscription(option, Operation.Context).ConfigureAwait(false);
				// Any other status, such as a failed or cancelled payment, leaves the popup open
				// so the user can retry.
				if (status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted)
				{
					Operation.Complete(VoidType.Value);
				}
			}
		}

		private void CloseClicked()
		{
			Operation.Complete(VoidType.Value);
		}

		protected override void OnStop()
		{
			base.OnStop();
			_subscriptionClientEvents.TrackPremiumSlotPopupClosed();
		}
	}
}
