/*
 * Defines the station prize popup: an operation that carries the step result and a controller that
 * runs it. On initialize the controller picks the view mode and shows or hides the share checkbox.
 * It writes the coin reward and adds it to the local user balance at once. Either the ok or close
 * button logs a click, optionally shares, plays the balance-panel animation for the coins,
 * completes the operation, then refreshes celebrate-with-friends gifts. A feature end completes
 * the popup immediately and skips sharing and the animation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Social;
using Solrivex.Network.Api.GalacticAdventure.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
	public class GalacticStationPrizeOperation : PopupOperation<GalacticStationPrizeController, GalacticStationPrizeView, VoidType>
	{
		public GalacticAdventureStepResultDTO StepResult { get; private set; }

		public GalacticStationPrizeOperation(
			GalacticAdventureStepResultDTO stepResultPar,
			IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
			StepResult = stepResultPar;
		}

		/// <summary>
		/// Returns true without completing, whereas the worm-hole activation popup's back handler
		/// completes before returning true.
		/// </summary>
		public override bool HandleBackKey()
		{
			//nonclosable
			return true;
		}
	}

	public class GalacticStationPrizeController : OperationControllerBase<GalacticStationPrizeOperation, GalacticStationPrizeView>
	{
		private readonly IGalacticClientEvents _featureClientEvents;
		private readonly IGalacticManager _featureManager;
		private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
		private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

		public GalacticStationPrizeController(GalacticStationPrizeView view, GalacticStationPrizeOperation operation,
			IGalacticClientEvents featureClientEvents, IGalacticManager featureManager,
			DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder, IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings, ISharingManager sharingManager,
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

			// Displayed is logged in the constructor, paired with Closed in OnStop.
			_featureClientEvents.PopupEvent(GalacticPopupName.StationPrize, GalacticPopupEventValue.Displayed);
		}

		protected override void OnInitialize()
		{
			SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
			SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
			SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

			View.Modes_show();

            // Missing indices become -1, so the last-step check below fails instead of matching.
            var mapIndex = Operation.StepResult.MapIndex ?? -1;
            var stepIndex = Operation.StepResult.StepIndex ?? -1;

			if (mapIndex == 2 && stepIndex == 16)
			{
				// It is Last Step. We need to set it on View, otherwise we have wrong View (Last Step Prize instead of Prize)
				View.keepSpinningStates_text_hide();
			}

			// The checkbox appears only when sharing is enabled, the session is not stand-alone,
			// and a non-blank social gift id exists.
			if (_sharingManager.Enabled &&
				!_authorizationHolder.IsStandAlone &&
                !String.IsNullOrWhiteSpace(Operation.StepResult.SocialGiftId))
			{
				View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
			}
			else
			{
				View.ShareChb.Hidden = true;
			}

			// Only the first reward whose currency is "coins" is used; a null value counts as 0.
			var coinsReward = Operation.StepResult.Rewards.FirstOrDefault(p => p.RewardCurrency == "coins");
			if (coinsReward != null)
			{
				var rewardBalance = coinsReward.RewardValue ?? 0;

				View.WinText.Text = NumberFormatter.Format(rewardBalance);
				// The balance is raised here at initialization, not when the popup closes.
				_userInfoHolder.User.Balance = _userInfoHolder.User.Balance + rewardBalance;
			}
		}

		/// <summary>
		/// Completes without sharing or the balance animation.
		/// </summary>
		private void EndFeature()
		{
			Operation.Complete(VoidType.Value);

			//noneed to await
			CelebrateWithFriendsIfNeeded();
		}

		private async Task CloseClicked()
		{
			if (!IsInitialized || !IsStarted)
				return;

			// Blocking events stops further button clicks from starting the close sequence again
			// while it awaits.
			View.BlockEvents = true;
			_featureClientEvents.PopupEvent(GalacticPopupName.StationPrize, GalacticPopupEventValue.Click);

			if (View.ShareChb.Down)
			{
				// ShareIfNeeded re-checks stand-alone mode, the gift id and the checked state
				// before sharing.
				await ShareIfNeeded();
			}

			var coinsReward = Operation.StepResult.Rewards.FirstOrDefault(p => p.RewardCurrency == "coins");
			if (coinsReward != null)
			{
				var coinsValue = coinsReward.RewardValue ?? 0;
				await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(),
					coinsValue, null, CoinType.Spiral);
			}

			Operation.Complete(VoidType.Value);

            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
		}

		protected override void OnStop()
		{
			_featureClientEvents.PopupEvent(GalacticPopupName.StationPrize, GalacticPopupEventValue.Closed);
			base.OnStop();
		}

        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        public async Task ShareIfNeeded()
        {
            if (_authorizationHolder.IsStandAlone || Operation.StepResult.SocialGiftId == null)
                return;

            if (View.SharingChecked)
            {
                _appSettings.Sharing = true;

                // The shared amount comes from the updated user's BalanceDelta (null becomes 0),
                // not from the coins reward.
                var sum = Operation.StepResult.UpdatedUser.BalanceDelta ?? 0;

                await _sharingManager.ShareGalacticStation(Operation.StepResult?.SocialGiftId, sum).ConfigureAwait(false);
            }
        }
	}
}
