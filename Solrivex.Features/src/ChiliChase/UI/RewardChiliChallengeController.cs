/*
 * Runs the popup shown when a chili challenge ends. The operation hands over the round reward
 * through Setup, and OnInitialize then reads it to tint the logo and indicators by challenge type,
 * show the summed winnings and the compensation item, and decide whether to show the share
 * checkbox. Collecting logs the action, shares if the player ticked the box, completes the
 * operation and then may refresh celebrate-with-friends gifts.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.ChiliChase.UI
{
	public class RewardChiliChallengeController : OperationControllerBase<RewardChiliChallengeOperation, RewardChiliChallengeView>
	{
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly ISharingManager _sharingManager;
		private readonly IAppSettings _appSettings;
	    private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
		private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
		private readonly IBundleItemParameterHelper _parameterHelper;
		private readonly IFeatureFactory _featureFactory;
		private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
		/// <summary>
		/// Set only by Setup; OnInitialize and its Marshal callback dereference it, so Setup must
		/// run first or they throw.
		/// </summary>
		ChiliChaseRoundRewardResponse _reward;

		public RewardChiliChallengeController(RewardChiliChallengeView view, RewardChiliChallengeOperation operation,
			IAuthorizationHolder authorizationHolder,
			ISharingManager sharingManager,
			IAppSettings appSettings, 
			IChiliChaseClientEvents chiliChaseClientEvents,
			IDefaultSceneLoaderConfiguration defaultSceneLoader,
			IBundleItemParameterHelper parameterHelper,
			IFeatureFactory featureFactory,
			ICelebrateWithFriendsService celebrateWithFriendsService
			)
			: base(view, operation)
		{
			_authorizationHolder = authorizationHolder;
			_sharingManager = sharingManager;
			_appSettings = appSettings;
		    _chiliChaseClientEvents = chiliChaseClientEvents;
			_defaultSceneLoader = defaultSceneLoader;
			_parameterHelper = parameterHelper;
			_featureFactory = featureFactory;
			_celebrateWithFriendsService = celebrateWithFriendsService;
		}

		protected override void OnInitialize()
		{
		    _chiliChaseClientEvents.RewardChallenge(ChiliRewardValue.Displayed);
			base.OnInitialize();
			SetupEventHandler(
				act => View.BeginChaseBtnClicked += act,
				act => View.BeginChaseBtnClicked -= act,
				CollectClicked,
				true);

			View.Game.Marshal(() =>
			{
				// One UI constant derived from the challenge type is sent as an event to the logo,
				// all three indicators and the pepper states, so they show the same difficulty.
				var particle = _reward.CurrentChallengeType.ChallengeTypeToUiConstant();
				View.Logo.SendEvent(particle);
				View.Indicator_0.SendEvent(particle);
				View.Indicator_1.SendEvent(particle);
				View.Indicator_2.SendEvent(particle);
				View.PepperStates.SendEvent(particle);
			});
			
			// Total winnings are the sum of all rounds, for example 100, 250 and 0 give 350; a
			// null list gives 0.
			var won = _reward.WonByRound?.Sum() ?? 0;
			View.WinTxt.Text = NumberFormatter.Format(won);

			SetupCompensation(_reward.RewardCompensation);

			// The checkbox appears only when sharing is enabled, the client is not standalone and
			// the gift token has non-whitespace text; otherwise it is hidden so SharingChecked
			// stays with its existing state.
			if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward.ChiliChaseGiftToken))
			{
				View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
			}
			else
			{
				View.ShareChb.Hidden = true;
			}
		}

		/// <summary>
		/// Shows the first compensation gift in the single booster slot, with a null Value passed
		/// as 0. If there are no gifts or the item view fails to load, the slot switches to its
		/// regular look instead. The count label is hidden when any feature lists the currency in
		/// DisabledAmountCollectibleType.
		/// </summary>
		void SetupCompensation(CompensationDTO compensation)
		{
			if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
			{
				var currencyType = compensation.Gifts[0].CurrencyType;
				var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
				if (itemView != null)
				{
					itemView.Initialize();
					_parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value ?? 0);					
					View.Game.Marshal(() =>
					{
						View.BoosterCount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
						View.BoosterHolder.AddChild(itemView);
						View.winController_one_booster_Sync(false);
						var featureForCollectible = _featureFactory.GetFeatures().FirstOrDefault(feature => feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(currencyType));
						if(featureForCollectible != null)
						{
							View.BoosterCount.Hidden = true;
						}
					});
					return;
				}
			}
			View.winController_regular_Sync(true);
		}

		/// <summary>
		/// Sharing is awaited before completion, so the share flow finishes while the popup is
		/// still open; the gift refresh runs after the operation completes.
		/// </summary>
		async Task CollectClicked()
		{
		    _chiliChaseClientEvents.RewardChallenge(ChiliRewardValue.Collected);
		    await ShareIfNeeded().ConfigureAwait(false);
			Operation.Complete(VoidType.Value);
			await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
		}

		public async Task CelebrateWithFriendsIfNeeded()
		{
			// Gifts are refreshed only when the service reports that sending notifications is
			// possible.
			if(_celebrateWithFriendsService.SentNotificationsPossible())
			{
				await _celebrateWithFriendsService.RefreshGifts(true, true).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Shares only when sharing is enabled, the client is not standalone, a gift token exists
		/// and the checkbox is ticked. Ticking it also stores Sharing as true in app settings
		/// before the share call, which receives the token, the challenge-type constant and the
		/// summed winnings.
		/// </summary>
		public async Task ShareIfNeeded()
		{
			if (_sharingManager.Enabled
				&& !_authorizationHolder.IsStandAlone
				&& _reward?.ChiliChaseGiftToken != null)
			{
				if (View.SharingChecked)
				{
					_appSettings.Sharing = true;
					var won = _reward.WonByRound?.Sum() ?? 0;
                    _chiliChaseClientEvents.RewardChallenge(ChiliRewardValue.StartSharing);
					await _sharingManager.ShareChiliChase(_reward.ChiliChaseGiftToken, _reward.CurrentChallengeType.ChallengeTypeToUiConstant(), won).ConfigureAwait(false);
				}
			}
		}

        public void Setup(ChiliChaseRoundRewardResponse reward)
		{
			_reward = reward;
		}
	}
}
