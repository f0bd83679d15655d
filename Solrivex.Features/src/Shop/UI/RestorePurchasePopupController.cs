/*
 * Controls a yes/no popup offering to restore a subscription. OnInitialize reads the user's
 * subscriptions from the field set by SetupSubscription and picks the premium or standard
 * presentation. Yes completes with true, while No and close complete with false.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using System.Linq;

namespace Solrivex.Features.Shop.UI
{
	public class RestorePurchasePopupController : OperationControllerBase<RestorePurchasePopupOperation, RestorePurchasePopupView>
	{
		/// <summary>
		/// Set only through SetupSubscription. OnInitialize dereferences it, so SetupSubscription
		/// must be called before initialization.
		/// </summary>
		private UserWithSubscriptions _userWithSubscription;
		public RestorePurchasePopupController(RestorePurchasePopupView view, RestorePurchasePopupOperation operation) : base(view, operation)
		{
		}

		protected override void OnInitialize()
		{
			SetupActionEventHandler(action => View.ClosePopupBtnClicked += action, action => View.ClosePopupBtnClicked -= action, CloseClicked);
			SetupActionEventHandler(action => View.NoBtnClicked += action, action => View.NoBtnClicked -= action, CloseClicked);
			SetupActionEventHandler(action => View.YesBtnClicked += action, action => View.YesBtnClicked -= action, YesClicked);
			
			// Subscriptions holds description strings, so the enum values are compared through
			// GetDescription. Prime is checked first, so a user with both plans sees premium. With
			// neither plan, the view keeps its default state.
			if (_userWithSubscription.Subscriptions.Contains(SubscriptionType.Prime.GetDescription()))
			{
				View.SetPremium();
			}
			else if (_userWithSubscription.Subscriptions.Contains(SubscriptionType.Basic.GetDescription()))
			{
				View.SetStandard();
			}
		}

		private void YesClicked()
		{
			Operation.Complete(true);
		}

		private void CloseClicked()
		{
			Operation.Complete(false);
		}

		public void SetupSubscription(UserWithSubscriptions userWithSubscriptions)
		{
			_userWithSubscription = userWithSubscriptions;
		}
	}
}
