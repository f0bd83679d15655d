/*
 * Controls the workshop reward popup for a map. It follows the gift reward flow and adds an
 * optional share of the step result and a map-specific state event. After completing, whether on
 * OK or on feature end, it asks the celebrate-with-friends service to refresh gifts when that
 * service can send notifications. Displayed rewards come from Step, while sharing data come from
 * StepResult.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
	using Solrivex.Common.Controllers;
	using Solrivex.Common.Operations;
	using Solrivex.Common.Services;
	using Solrivex.Common.Social;
	using Solrivex.Common.Util;
	using Solrivex.Features.CelebrateWithFriends;
	using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
	using Solrivex.FeaturePlugins.XmasMagic.Services;
	using Solrivex.Features.TopPanel;
	using System.Linq;
	using System.Threading.Tasks;
	using static Pulse.GameTimer;

	public class XmasMagicWorkshopRewardController : OperationControllerBase<XmasMagicWorkshopRewardOperation, XmasMagicWorkshopRewardView>
	{
		private readonly IXmasMagicClientEvents _featureClientEvents;
		private readonly IXmasMagicManager _featureManager;
		private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
		private readonly IUserInfoHolder _userInfoHolder;
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly IAppSettings _appSettings;
		private readonly ISharingManager _sharingManager;
		private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

		public XmasMagicWorkshopRewardController(
			XmasMagicWorkshopRewardView view,
			XmasMagicWorkshopRewardOperation operation,
			IXmasMagicClientEvents featureClientEvents,
			IXmasMagicManager featureManager,
			DynamicBalancePanelHelper dynamicBalancePanelHelper,
			IUserInfoHolder userInfoHolder,
			IAuthorizationHolder authorizationHolder,
			IAppSettings appSettings,
			ISharingManager sharingManager,
			ICelebrateWithFriendsService celebrateWithFriendsService)
			: base(view, operation)
		{
			_featureClientEvents = featureClientEvents;
			_featureManager = featureManager;
			_dynamicBalancePanelHelper = dynamicBalancePanelHelper;
			_userInfoHolder = userInfoHolder;
			_authorizationHolder = authorizationHolder;
			_appSettings = appSettings;
			_sharingManager = sharingManager;
			_celebrateWithFriendsService = celebrateWithFriendsService;
			_featureClientEvents.PopupEvent(XmasMagicPopupName.WorkshopReward, XmasMagicPopupEventValue.Displayed);
		}

		protected override void OnInitialize()
		{
			SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
			SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
			View.Modes_show();

			// Same visibility rule as the grand prize popup, but based on StepResult.SocialGiftId.
			if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.StepResult.SocialGiftId))
			{
				View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
			}
			else
			{
				View.ShareChb.Hidden = true;
			}

			// Only the first reward of the step is shown and added to the user balance, with a
			// null value counting as 0.
			var reward = Operation.Step.Rewards.FirstOrDefault();
			if (reward is not null)
			{
				var coinsValue = reward.RewardValue ?? 0;
				View.PrizeText.Text = NumberFormatter.Format(coinsValue);
				_userInfoHolder.User.Balance += coinsValue;
			}

			// Selects the workshop state for the map: MapIndex 2 sends "map_2".
			View.FactoryStates.SendEventIfNeeded($"map_{Operation.MapIndex}");
		}

		private void EndFeature()
		{
			Operation.Complete(VoidType.Value);
			// The refresh is started but not awaited, so EndFeature returns before it finishes.
			CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
		}

		private async Task CloseClicked()
		{
			if (!IsInitialized || !IsStarted)
				return;

			// Set before the first await, so it holds through sharing and the delay.
			View.Modes.BlockEvents = true;
			_featureClientEvents.PopupEvent(XmasMagicPopupName.WorkshopReward, XmasMagicPopupEventValue.Click);
			// Skips sharing when the checkbox is released or hidden.
			if (View.ShareChb.Down && !View.ShareChb.Hidden)
			{
				await ShareIfNeeded();
			}

			var reward = Operation.Step.Rewards.FirstOrDefault();
			double coinsValue = 0;
			if (reward != null)
			{
				coinsValue = reward.RewardValue ?? 0;
			}
			Operation.ParentController.UpdateBalance(coinsValue, View.OkBtn.GetNodeCenter());
			await Wait(_featureManager.RewardPopupDelayBeforeFlyingCoinsMilliseconds).ConfigureAwait(false);

			Operation.Complete(VoidType.Value);
			// Runs only after the operation is completed, so the gift refresh follows the popup's
			// end.
			await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
		}

		protected override void OnStop()
		{
			_featureClientEvents.PopupEvent(XmasMagicPopupName.WorkshopReward, XmasMagicPopupEventValue.Closed);
			base.OnStop();
		}

		public async Task CelebrateWithFriendsIfNeeded()
		{
			// RefreshGifts(true, false) runs only when the service reports that notifications can
			// be sent; otherwise nothing happens.
			if (_celebrateWithFriendsService.SentNotificationsPossible())
			{
				await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
			}
		}

		public async Task ShareIfNeeded()
		{
			// Returns early for standalone sessions or a null SocialGiftId. The shared amount is
			// StepResult's BalanceDelta, or 0 when that is null.
			if (_authorizationHolder.IsStandAlone || Operation.StepResult.SocialGiftId is null)
				return;

			if (View.SharingChecked)
			{
				_appSettings.Sharing = true;
				var sum = Operation.StepResult.UpdatedUser.BalanceDelta ?? 0;
				await _sharingManager.ShareXmasMagicFactory(Operation.StepResult?.SocialGiftId, sum).ConfigureAwait(false);
			}
		}
	}
}
