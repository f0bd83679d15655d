/*
 * Runs the grand-prize reward popup: Setup stores the reward, OnInitialize shows the amount and
 * decides whether a sharing checkbox appears, and the collect button drives the close path. Setup
 * must run before OnInitialize, because initialization dereferences the reward and its first
 * Rewards entry. On collect, the controller logs the event, shares if the player ticked the box,
 * completes the operation and only then refreshes friend gifts. ShareIfNeeded and
 * CelebrateWithFriendsIfNeeded are public because the operation's back-key handler calls them too.
 */
using System;
using Solrivex.Common.Controllers;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardGrandPrizeController : OperationControllerBase<RewardGrandPrizeOperation, RewardGrandPrizeView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ICommonSharingManager _commonSharingManager;
        private readonly IHalloweenClientEvents _halloweenClientEvents;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        /// <summary>
        /// Set only by Setup; null until then, and it must hold at least one Rewards entry by
        /// OnInitialize.
        /// </summary>
        private CashInVegasStepResultDTO _reward;

        public RewardGrandPrizeController(RewardGrandPrizeView view, RewardGrandPrizeOperation operation, 
            IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ICommonSharingManager commonSharingManager, 
            IHalloweenClientEvents halloweenClientEvents, ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _commonSharingManager = commonSharingManager;
            _halloweenClientEvents = halloweenClientEvents;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            View.Modes_show_Sync(true);

            _halloweenClientEvents.GrandPrizeReward(GrandPrizeRewardEventValue.Displayed);

            // The base gets both the subscribe and the unsubscribe lambda, so CollectClicked is
            // attached through SetupEventHandler rather than directly.
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);

            // A missing RewardValue is shown as zero; only the first reward entry is displayed.
            View.PrizeTxt.Text = NumberFormatter.Format(_reward.Rewards[0].RewardValue.GetValueOrDefault(), 2);

            // The checkbox appears only outside standalone mode and when the gift id has non-blank
            // text; its starting state comes from the sharing manager's default.
            if (!_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward.SocialGiftId))
            {
                View.ShowSharingCheckbox(_commonSharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }
        }

        private async Task CollectClicked()
        {
            _halloweenClientEvents.GrandPrizeReward(GrandPrizeRewardEventValue.Collected);

            // Sharing is awaited before Complete, so the operation finishes only after the share
            // call returns; the gift refresh runs after completion.
            await ShareIfNeeded().ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// Refreshes gifts only when the service reports that notifications can be sent.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Shares only outside standalone mode, with a non-null gift id and the checkbox down; the
        /// app-wide Sharing flag is set to true before the share starts.
        /// </summary>
        public async Task ShareIfNeeded()
        {
            if ((!_authorizationHolder.IsStandAlone) && (null != _reward?.SocialGiftId))
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    var sum = _reward.Rewards[0].RewardValue.GetValueOrDefault();
                    _halloweenClientEvents.GrandPrizeReward(GrandPrizeRewardEventValue.StartSharing);
                    await DoShare(_reward.SocialGiftId).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Builds a share config from the gift token, fixed object, action and sharing-type names,
        /// default texts and three property sets, and returns the manager's task for the caller to
        /// await.
        /// </summary>
        Task DoShare(String giftToken)
        {
            var requestData = _commonSharingManager.CreateSimpleConfig(giftToken: giftToken,
                objectName: "halloween_grandprize",
                actionName: "win",
                defaultTitle: "Want to win fang-tastic prizes too?", defaultDescription: "Start collecting candies with 120 Free Spins!",
                sharingType: "halloween_grandprize",
                sharingProps: new[]
                {
                    HalloweenConstants.Sharing.GrandPrize.Properties, HalloweenConstants.Sharing.Properties,
                    Common.Services.Properties.Sharing.Default
                }
            );

            return _commonSharingManager.DoShare(requestData);
        }

        public void Setup(CashInVegasStepResultDTO reward)
        {
            _reward = reward;
        }
    }
}
