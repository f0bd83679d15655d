/*
 * Controls the grand prize popup. Unlike the gift controller, it subscribes to the OK button and
 * feature end in its constructor and calls base.OnInitialize. On initialize it shows the popup,
 * decides whether the share checkbox appears, and displays and credits the first reward. On OK it
 * may share, then updates the parent's balance, waits the manager's delay and completes. A feature
 * end completes it immediately.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
	using Solrivex.Common.Controllers;
	using Solrivex.Common.Services;
	using Solrivex.Common.Social;
	using Solrivex.Common.Util;
	using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
	using Solrivex.FeaturePlugins.XmasMagic.Services;
	using Solrivex.Features.TopPanel;
	using System.Linq;
	using System.Threading.Tasks;
	using static Pulse.GameTimer;

	public class XmasMagicGrandPrizeReardController : OperationControllerBase<XmasMagicGrandPrizeRewardOperation, XmasMagicGrandPrizeRewardView>
	{
		private readonly IXmasMagicClientEvents _featureClientEvents;
		private readonly IXmasMagicManager _featureManager;
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly IAppSettings _appSettings;
		private readonly ISharingManager _sharingManager;
		private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
		private readonly IUserInfoHolder _userInfoHolder;

		public XmasMagicGrandPrizeReardController(
			XmasMagicGrandPrizeRewardView view,
			XmasMagicGrandPrizeRewardOperation operation,
			IXmasMagicClientEvents featureClientEvents,
			IXmasMagicManager featureManager,
			IAuthorizationHolder authorizationHolder,
			IAppSettings appSettings,
			ISharingManager sharingManager,
			DynamicBalancePanelHelper dynamicBalancePanelHelper,
			IUserInfoHolder userInfoHolder)
			: base(view, operation)
		{
			_featureClientEvents = featureClientEvents;
			_featureManager = featureManager;
			_authorizationHolder = authorizationHolder;
			_appSettings = appSettings;
			_sharingManager = sharingManager;
			_dynamicBalancePanelHelper = dynamicBalancePanelHelper;
			_userInfoHolder = userInfoHolder;
			_featureClientEvents.PopupEvent(XmasMagicPopupName.GrandPrize, XmasMagicPopupEventValue.Displayed);
			// Subscribed in the constructor, while CloseClicked ignores clicks until the
			// controller is initialized and started.
			SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
			SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
		}

		private void EndFeature()
		{
			Operation.Complete(VoidType.Value);
		}

		private async Task CloseClicked()
		{
			if (!IsInitialized || !IsStarted)
				return;

			// This flag is set on the view itself, not on View.Modes as in the other reward
			// controllers. It is set before any await.
			View.BlockEvents = true;
			_featureClientEvents.PopupEvent(XmasMagicPopupName.GrandPrize, XmasMagicPopupEventValue.Click);
			// Sharing is attempted only when the checkbox is pressed and visible. ShareIfNeeded
			// then checks the remaining conditions.
			if (View.ShareChb.Down && !View.ShareChb.Hidden)
			{
				await ShareIfNeeded();
			}
			// The reward comes from the step result held in Operation.Reward, with a missing
			// reward or null value giving 0.
			var reward = Operation.Reward.Rewards.FirstOrDefault();
			double coinsValue = 0;
			if (reward != null)
			{
				coinsValue = reward.RewardValue ?? 0;
			}
			Operation.ParentController.UpdateBalance(coinsValue, View.OkBtn.GetNodeCenter());
			await Wait(_featureManager.RewardPopupDelayBeforeFlyingCoinsMilliseconds).ConfigureAwait(false);

			Operation.Complete(VoidType.Value);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			View.Modes_show();

			// The checkbox appears only when sharing is enabled, the session is not standalone and
			// SocialGiftId holds non-blank text. Otherwise it is hidden, which also keeps
			// CloseClicked from sharing.
			if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward.SocialGiftId))
			{
				View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
			}
			else
			{
				View.ShareChb.Hidden = true;
			}

			// Only the first reward is shown and added to the user balance; with none, neither
			// happens.
			var reward = Operation.Reward.Rewards.FirstOrDefault();
			if (reward is not null)
			{
				var coinsValue = reward.RewardValue ?? 0;
				View.PrizeText.Text = NumberFormatter.Format(coinsValue);
				_userInfoHolder.User.Balance += coinsValue;
			}
		}

		protected override void OnStop()
		{
			_featureClientEvents.PopupEvent(XmasMagicPopupName.GrandPrize, XmasMagicPopupEventValue.Closed);
			base.OnStop();
		}

		public async Task ShareIfNeeded()
		{
			// A whitespace-only SocialGiftId passes this null check, though OnInitialize hides the
			// checkbox in that case.
			if (_authorizationHolder.IsStandAlone || Operation.Reward.SocialGiftId is null)
				return;

			if (!View.SharingChecked)
				return;

			// Sharing is flagged in app settings before the share call. The shared amount is the
			// user's BalanceDelta from the step result, not the reward value, with null treated as
			// 0.
			_appSettings.Sharing = true;
			var sum = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
			await _sharingManager.ShareXmasMagicGrandPrize(Operation.Reward?.SocialGiftId, sum).ConfigureAwait(false);
		}
	}
}
