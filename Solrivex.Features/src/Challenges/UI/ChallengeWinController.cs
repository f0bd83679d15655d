/*
 * Drives the challenge win popup. On initialization it wires the close and collect buttons,
 * records the display event, claims the reward from the challenge manager, and fills the popup
 * with the balance delta and, when present, the first compensation gift. If the challenge is
 * missing or already rewarded, or the response has no positive balance delta, it logs a
 * ChallengeRewardException to analytics and completes the operation with that error instead. Close
 * and collect both finish through Collect: optional sharing, a coin animation from the balance
 * captured before the reward call, then completion with the reward response. Stopping the
 * controller resumes balance updates.
 */
namespace Solrivex.Features.Challenges.UI
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using BaseViews;
    using ClientEvents;
    using Features.BalanceController;
    using FeatureSystem;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Social;
    using Solrivex.Common.View;
    using Solrivex.Features.Common.BundleItems;
    using Solrivex.Features.Common.MarketingResources;
    using Solrivex.Network.Api.Challenge.Dto;
    using Solrivex.Network.Api.Common.Dto;
    using Pulse;
    using Services;
    using MetroLog;
    using IAppSettings = Solrivex.Common.Services.IAppSettings;
    using IAuthorizationHolder = Solrivex.Common.Services.IAuthorizationHolder;
    using IBalanceUpdater = Solrivex.Common.Services.IBalanceUpdater;
    using IUserInfoHolder = Solrivex.Common.Services.IUserInfoHolder;

    public class ChallengeWinController : OperationControllerBase<ChallengeWinOperation, ChallengeWinPopup>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeWinController");

        private const int MaxSecondsBeforeEndToReward = 10;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IAnalyticsService _analyticsService;
        private readonly IChallengeManager _challengeManager;
        private readonly IChallengeClientEvents _challengeClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAppSettings _appSettings;
        private ChallengeRewardResponse _reward;
        private Challenge _currentChallenge;
        private double _initialBalance;

        public ChallengeWinController(ChallengeWinPopup view, ChallengeWinOperation operation, IBalanceUpdater balanceUpdater,
                IAuthorizationHolder authorizationHolder, ISharingManager sharingManager, IAnalyticsService analyticsService,
                IChallengeManager challengeManager, IChallengeClientEvents challengeClientEvents,
                IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper,
                IViewFactory viewFactory, IUserInfoHolder userInfoHolder, IAppSettings appSettings, IFeatureFactory featureFactory) 
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _analyticsService = analyticsService;
            _challengeManager = challengeManager;
            _challengeClientEvents = challengeClientEvents;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _viewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
            _appSettings = appSettings;
            _featureFactory = featureFactory;
        }

        protected override async Task OnInitializeAsync()
        {
            // Close and collect are tracked as different congrats events but both end in the same
            // Collect path.
            SetupEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act,
                              () => OnCloseClicked());
            SetupEventHandler(act => View.CollectSubscribedPopupBtnClicked += act, act => View.CollectSubscribedPopupBtnClicked -= act,
                              () => OnCollectClicked());

            _challengeClientEvents.TrackCongratsPopup(CongratsEvent.Displayed);

            _currentChallenge = _challengeManager.Config;
            // Checked before any reward call, so a missing or already rewarded challenge never
            // reaches RewardChallenge from here.
            if (_currentChallenge == null || _currentChallenge.Info.Rewarded)
            {
                var exception = new ChallengeRewardException("Challenge could not be rewarded, null or rewarded");
                _analyticsService.LogException(exception);
                Operation.CompleteWithError(exception);
                return;
            }

            // When the response check fails, the operation has already been completed with an
            // error, so initialization just stops.
            if (!await RewardChallenge().ConfigureAwait(false)) return;

            // The sharing checkbox appears only when sharing is enabled, the app is not
            // stand-alone, and the response carries a non-blank social token.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Reward.SocialTokenId))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }

            ChangeMoreChallengesTextState();
        }

        private void ChangeMoreChallengesTextState()
        {
            if (_challengeManager.OnlyHasMoreChallenges)
            {
                View.newChallengeTextStates_text_show();
            }
            else
            {
                View.newChallengeTextStates_text_hide();
            }
        }

        private bool CheckRewardResponse(ChallengeRewardResponse rewardResponse)
        {
            // A missing reward, a missing updated user, or a delta that is null, zero or negative
            // all count as failure; a null delta reads as 0 through GetValueOrDefault.
            if (rewardResponse.ChallengeReward == null || rewardResponse.ChallengeReward.UpdatedUser == null
                || rewardResponse.ChallengeReward.UpdatedUser.BalanceDelta.GetValueOrDefault() <= 0)
            {
                var ex = new ChallengeRewardException("Reward response doesn't contain reward");
                _analyticsService.LogException(ex);
                Operation.CompleteWithError(ex);
                return false;
            }
            return true;
        }

        public async Task<bool> RewardChallenge()
        {
            // The compensation is taken from the config as it stands before the reward call and
            // passed to SetupCompensation afterward.
            var compensation = _challengeManager.Config?.Info?.RewardCompensation;

            // The balance is captured before claiming so the coin animation in Collect starts from
            // the pre-reward amount.
            _initialBalance = _userInfoHolder.User.Balance;
            Reward = await _challengeManager.RewardChallenge().ConfigureAwait(false);

            if (!CheckRewardResponse(Reward))
            {
                return false;
            }

            View.SetReward(Reward.ChallengeReward.UpdatedUser.BalanceDelta.GetValueOrDefault());
            SetupCompensation(compensation);
            return true;
        }

        private void SetupCompensation(CompensationDTO compensation)
        {
            // Only the first gift is displayed. With no gifts, or when no default scene loads for
            // its currency type, the popup falls back to the regular layout.
            if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
            {
                var currencyType = compensation.Gifts[0].CurrencyType;
                var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
                if (itemView != null)
                {
                    itemView.Initialize();

                    _parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value.GetValueOrDefault());

                    ContextMarshaller.Marshal(View.Game, () =>
                    {
                        View.BoosterCount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
                        View.BoosterHolder.AddChild(itemView);

                        View.winController_one_booster_Sync(false);

                        // The count text is hidden when any feature lists this currency type in
                        // DisabledAmountCollectibleType; the item view itself stays.
                        var disablingFeature = _featureFactory.GetFeatures().FirstOrDefault(feature => feature.DisabledAmountCollectibleType !=null && feature.DisabledAmountCollectibleType.Contains(currencyType));
                        if (disablingFeature != null)
                        {
                            View.BoosterCount.Hidden = true;
                        }
                    });
                    return;
                }
            }

            View.winController_regular_Sync(true);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Resumes balance updates with false here, while the back-key path in
            // ChallengeWinOperation resumes them with true before completing.
            _balanceUpdater.ResumeUpdate(false);
        }

        private async Task OnCollectClicked()
        {
            _challengeClientEvents.TrackCongratsPopup(CongratsEvent.Collected);
            await Collect().ConfigureAwait(false);
        }

        private async Task OnCloseClicked()
        {
            _challengeClientEvents.TrackCongratsPopup(CongratsEvent.Closed);
            await Collect().ConfigureAwait(false);
        }

        public ChallengeRewardResponse Reward { get => _reward; set => _reward = value; }

        private async Task Collect()
        {
            ShareIfNeeded();

            // The animator is disposed whether the animation finishes or throws, and
            // Operation.Complete is reached only when it finishes normally.
            using (var animator = new BalanceControllerCoinsAnimator<ChallengeWinPopup, ChallengecoinsViewBase>
                    (_viewFactory, View, View.CollectSubscribedPopupBtn))
            {
                await animator.AnimateSingleWin(Reward.ChallengeReward.UpdatedUser.BalanceDelta.GetValueOrDefault(), _initialBalance)
                    .ConfigureAwait(false);
            }

            // Completes with the whole response, so the caller receives the updated user and the
            // social token.
            Operation.Complete(Reward);
        }

        public void ShareIfNeeded()
        {
            // Checks only for a non-null token, so a blank token passes here even though it would
            // not have shown the checkbox. Sharing happens only when the checkbox is down, and it
            // also stores Sharing = true in app settings.
            if (!_authorizationHolder.IsStandAlone && Reward != null && Reward.SocialTokenId != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    _sharingManager.ShareChallenge(Reward.ChallengeReward.UpdatedUser.BalanceDelta.GetValueOrDefault(),
                        Reward.SocialTokenId);
                }
            }
        }
    }

    /// <summary>
    /// Carries reward failures to analytics and to Operation.CompleteWithError; the controller
    /// creates it but does not throw it.
    /// </summary>
    public class ChallengeRewardException : Exception
    {
        public ChallengeRewardException() { }

        public ChallengeRewardException(string message) :
            base(message)
        { }

        public ChallengeRewardException(string message, Exception innerException) :
            base(message, innerException)
        { }
    }
}
