/*
 * Controller for the Words grand-prize popup. On initialization it decides whether to offer the
 * share checkbox and writes the prize amount from the operation's Reward. On OK or close it sets
 * the view's BlockEvents, shares the prize if the box is ticked and plays the coin animation. It
 * then completes the operation and afterwards refreshes celebrate-with-friends gifts when
 * notifications are possible.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.Network.Api.Words.Dto;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsGrandPrizeController: OperationControllerBase<WordsGrandPrizeOperation, WordsGrandPrizeView>
    {
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAppSettings _appSettings;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public WordsGrandPrizeController(WordsGrandPrizeView view, WordsGrandPrizeOperation operation, IWordsClientEvents featureClientEvents, IAuthorizationHolder authorizationHolder, ISharingManager sharingManager, IUserInfoHolder userInfoHolder, DynamicBalancePanelHelper dynamicBalancePanelHelper, IBalanceUpdater balanceUpdater, IAppSettings appSettings, ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _balanceUpdater = balanceUpdater;
            _appSettings = appSettings;
            _celebrateWithFriendsService = celebrateWithFriendsService;

            _featureClientEvents.PopupEvent(WordsPopupName.GrandPrize, WordsPopupEventValue.Displayed);
            
            // Both buttons run the same close sequence, so closing with the close button still
            // shares when the box is ticked.
            SetupEventHandler(v => View.okBtnClicked += v, v => View.okBtnClicked -= v, CloseClicked);
            SetupEventHandler(v => View.closeBtnClicked += v, v => View.closeBtnClicked -= v, CloseClicked); 
        }

        private async Task CloseClicked()
        {
            // Set before any await so the flag is already on during sharing and the animation; the
            // operation's back-key handling reads it.
            View.BlockEvents = true;            
            
            _featureClientEvents.PopupEvent(WordsPopupName.GrandPrize, WordsPopupEventValue.Click);

            if (View.ShareChb.Down)
            {
                await ShareIfNeeded().ConfigureAwait(false);
            }

            double rewardedCoins = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), rewardedCoins, new int?(125), CoinType.Spiral, BalanceAnimationType.FromTop);

            // Completion waits for the share and animation tasks above.
            Operation.Complete(VoidType.Value);
            
            // Runs after Complete, so the gift refresh happens once the operation has already
            // finished.
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }
        

        protected override void OnInitialize()
        {
            // The checkbox is offered only when sharing is enabled, the session is not standalone
            // and the gift token is non-blank. A whitespace-only token, for example, hides the
            // checkbox.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            View.PrizeTxt.Text = NumberFormatter.Format(Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault());
            
            base.OnInitialize();
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WordsPopupName.GrandPrize, WordsPopupEventValue.Closed);
            
            base.OnStop();
        }

        /// <summary>
        /// Refreshes gifts only when the service reports that notifications can be sent; otherwise
        /// it does nothing.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
            await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        public async Task ShareIfNeeded()
           {
               // Repeats the OnInitialize conditions, except that here the token only has to be
               // non-null, not non-blank.
               if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && Operation.Reward.GiftToken != null)
               {
                   if (View.SharingChecked)
                   {
                       // The sharing choice is stored before the share call, so it stays stored
                       // even if ShareWordsGrandPrize throws.
                       _appSettings.Sharing = true;
                       // A null delta shares a sum of 0.
                       var sum = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
                       await _sharingManager.ShareWordsGrandPrize(Operation.Reward?.GiftToken, sum).ConfigureAwait(false);
                   }
               }
           }
    }
}
