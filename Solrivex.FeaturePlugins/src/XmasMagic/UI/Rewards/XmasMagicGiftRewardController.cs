/*
 * Drives the gift reward popup. It reports Displayed on construction, and on initialize it shows
 * the prize and adds it to the local user balance. On OK it reports the click, asks the parent
 * controller to update the balance from the button's center, waits the manager's delay and
 * completes the operation. A feature end completes it at once, and stopping reports Closed.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
	using Solrivex.Common.Controllers;
	using Solrivex.Common.Operations;
	using Solrivex.Common.Services;
	using Solrivex.Common.Util;
	using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
	using Solrivex.FeaturePlugins.XmasMagic.Services;
	using Solrivex.Features.TopPanel;
	using System.Linq;
	using System.Threading.Tasks;
	using static Pulse.GameTimer;

	public class XmasMagicGiftRewardController : OperationControllerBase<XmasMagicGiftRewardOperation, XmasMagicGiftRewardView>
	{
		private readonly IXmasMagicClientEvents _featureClientEvents;
		private readonly IXmasMagicManager _featureManager;
		private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
		private readonly IUserInfoHolder _userInfoHolder;

		public XmasMagicGiftRewardController(
			XmasMagicGiftRewardView view,
			XmasMagicGiftRewardOperation operation,
			IXmasMagicClientEvents featureClientEvents,
			IXmasMagicManager featureManager,
			DynamicBalancePanelHelper dynamicBalancePanelHelper,
			IUserInfoHolder userInfoHolder)
			: base(view, operation)
		{
			_featureClientEvents = featureClientEvents;
			_featureManager = featureManager;
			_dynamicBalancePanelHelper = dynamicBalancePanelHelper;
			_userInfoHolder = userInfoHolder;
			_featureClientEvents.PopupEvent(XmasMagicPopupName.GiftReward, XmasMagicPopupEventValue.Displayed);
		}

		protected override void OnInitialize()
		{
			SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
			SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
			View.Modes_show();

			// Only the first reward is used, and a null RewardValue counts as 0. With no rewards
			// the prize text is left unset and the balance is unchanged.
			var reward = Operation.Step.Rewards.FirstOrDefault();
			if (reward is not null)
			{
				var coinsValue = reward.RewardValue ?? 0;
				View.PrizeText.Text = NumberFormatter.Format(coinsValue);
				_userInfoHolder.User.Balance += coinsValue;
			}
		}

		private void EndFeature()
		{
			// Completes without the parent balance update and delay that CloseClicked performs.
			Operation.Complete(VoidType.Value);
		}

		private async Task CloseClicked()
		{
			// Clicks that arrive before the controller is both initialized and started are
			// ignored.
			if (!IsInitialized || !IsStarted)
				return;

			// Set before the first await, so it is already in place while the delay runs.
			View.Modes.BlockEvents = true;
			_featureClientEvents.PopupEvent(XmasMagicPopupName.GiftReward, XmasMagicPopupEventValue.Click);

			var reward = Operation.Step.Rewards.FirstOrDefault();
			double coinsValue = 0;
			if (reward != null)
			{
				coinsValue = reward.RewardValue ?? 0;
			}
			// Uses the same first reward read in OnInitialize: a RewardValue of 500 is passed as
			// 500, and a missing reward or value as 0.
			Operation.ParentController.UpdateBalance(coinsValue, View.OkBtn.GetNodeCenter());
			await Wait(_featureManager.RewardPopupDelayBeforeFlyingCoinsMilliseconds).ConfigureAwait(false);

			Operation.Complete(VoidType.Value);
		}

		protected override void OnStop()
		{
			// Reports Closed before the base stop logic runs.
			_featureClientEvents.PopupEvent(XmasMagicPopupName.GiftReward, XmasMagicPopupEventValue.Closed);
			base.OnStop();
		}
	}
}
