/*
 * Builds the campaign complete popup from the reply passed to Setup, which must be called before
 * OnInitialize reads it. Initialization shows or hides the share checkbox and writes the coin
 * total from the "coins" entry. It then places up to three non-coin rewards into the three
 * holders, each loaded as a scene and filled with its flattened parameters, and picks the content
 * layout from how many there are. Collect starts the coin fly into the balance, waits, shares if
 * the box is ticked, completes the operation and then refreshes friend gifts. OnStop resumes
 * balance updates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.Network.Api.SpinnerWinner.Dto;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    /// <summary>
    /// Fills the campaign complete popup from the reward reply: the coins won and up to three
    /// other reward items; collect plays the coins into the balance, shares when the box is ticked
    /// and closes. Setup runs before initialization, which reads the reply.
    /// </summary>
    public class RewardSpinnerWinnerController : OperationControllerBase<RewardSpinnerWinnerOperation, RewardSpinnerWinnerView>
    {
        private readonly ISpinnerWinnerClientEvents _spinnerWinnerClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ICommonSharingManager _commonSharingManager;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private SpinnerWinnerCRMCampaignStateDTO _response;

        public RewardSpinnerWinnerController(RewardSpinnerWinnerView view, RewardSpinnerWinnerOperation operation,
            ISpinnerWinnerClientEvents spinnerWinnerClientEvents, IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper, IBalanceUpdater balanceUpdater, IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings, ICommonSharingManager commonSharingManager, ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _spinnerWinnerClientEvents = spinnerWinnerClientEvents;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _commonSharingManager = commonSharingManager;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        public void Setup(SpinnerWinnerCRMCampaignStateDTO response)
        {
            _response = response;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _spinnerWinnerClientEvents.RewardPopup(SpinnerWinnerPopupValue.Displayed);
            SetupEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, CollectClicked);

            // Sharing needs a gift token and a session that is not standalone; the checkbox starts
            // from the sharing manager's default state.
            if (CanShare)
            {
                View.ShareChb_up();
                View.ShareChb.Down = _commonSharingManager.DefaultCheckState;
            }
            else
            {
                View.ShareChb_hide();
            }

            View.Modes_show();
            View.CoinsWinTxt.Text = NumberFormatter.FormatCoinsShortTwoDigits(Coins(_response));
            // Coin rewards are excluded because they are shown as the total above, and Take(3)
            // matches the three holders; a null reply or list gives no items.
            var items = _response?.RewardsForCompletedCampaign?
                .Where(r => r.RewardType != CurrencyType.Coins.GetDescription()).Take(3).ToList() ?? new List<SpinnerWinnerRewardItemDTO>();
            var holders = new[] { View.ItemHolder_0, View.ItemHolder_1, View.ItemHolder_2 };
            // items holds at most three here, so the index stays within holders.
            for (int i = 0; i < items.Count; i++)
                ShowItem(items[i], holders[i]);
            View.Content.SendEvent(ContentEvent(items.Count));
        }

        /// <summary>
        /// Returns 0 for a null reply, a missing "coins" entry, or a value that does not convert;
        /// the value is converted through its string form.
        /// </summary>
        internal static double Coins(SpinnerWinnerCRMCampaignStateDTO response) =>
            response?.Coins != null && response.Coins.TryGetValue("coins", out var coins)
            && DoubleConverter.TryConvert(coins?.ToString(), out double value) ? value : 0;

        internal static string ContentEvent(int items)
        {
            // Example: 2 items sends coins_two_holders; the default branch covers three, the most
            // the caller passes.
            switch (items)
            {
                case 0: return "coins";
                case 1: return "coins_holder";
                case 2: return "coins_two_holders";
                default: return "coins_three_holders";
            }
        }

        private void ShowItem(SpinnerWinnerRewardItemDTO item, Pulse.Scene.Node holder)
        {
            var itemView = _defaultSceneLoader.LoadDefaultScene(SpinnerWinnerConstants.SceneTypes.CollectibleItem, item.RewardType);
            // A reward type with no scene, or an item without parameters, leaves the holder empty.
            if (itemView == null || item.RewardDTO == null)
                return;

            // Values are flattened to strings for the parameter helper.
            var parameters = item.RewardDTO.ToDictionary(p => p.Key, p => p.Value?.ToString());
            // Values are copied with ToList because the loop adds to the dictionary; parameters
            // found inside JSON values are added only when their key is absent, so top-level
            // values win.
            foreach (var nested in parameters.Values.ToList().SelectMany(v => _parameterHelper.TryExtractParamsFromJson(v)))
            {
                if (!parameters.ContainsKey(nested.Key))
                    parameters.Add(nested.Key, nested.Value);
            }

            // Initialized before its parameters are set and before it is attached to the holder.
            itemView.Initialize();
            _parameterHelper.SetupParameters(item.RewardType, itemView, parameters);
            holder.AddChild(itemView);
        }

        private bool CanShare => !_authorizationHolder.IsStandAlone && _response?.GiftToken != null;

        private async Task CollectClicked()
        {
            _spinnerWinnerClientEvents.RewardPopup(SpinnerWinnerPopupValue.Collected);
            // The coins fly from the centre of the collect button.
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter(), CoinType.LargeCoins);
            // The 800 ms wait runs on the game timer and comes before sharing and completion.
            await GameTimer.Wait(800).ConfigureAwait(false);
            await ShareIfNeeded().ConfigureAwait(false);
            // The operation completes before the friends refresh, so that refresh is awaited only
            // afterwards.
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        public async Task ShareIfNeeded()
        {
            if (CanShare && View.ShareChb.Down)
            {
                _spinnerWinnerClientEvents.RewardPopup(SpinnerWinnerPopupValue.StartSharing);
                // The sharing flag is set before DoShare starts.
                _appSettings.Sharing = true;
                var config = _commonSharingManager.CreateSimpleConfig(_response.GiftToken,
                    SpinnerWinnerConstants.Sharing.ObjectName, SpinnerWinnerConstants.Sharing.ActionName,
                    SpinnerWinnerConstants.Sharing.TitleDefault, SpinnerWinnerConstants.Sharing.DescriptionDefault,
                    SpinnerWinnerConstants.Sharing.SharingType,
                    SpinnerWinnerConstants.Sharing.Properties, Properties.Sharing.Default);
                await _commonSharingManager.DoShare(config).ConfigureAwait(false);
            }
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            // Gifts are refreshed only when sending notifications is possible.
            if (_celebrateWithFriendsService.SentNotificationsPossible())
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Balance updates resume whenever the controller stops, including when collect was
            // never pressed.
            _balanceUpdater.ResumeUpdate();
        }
    }
}
