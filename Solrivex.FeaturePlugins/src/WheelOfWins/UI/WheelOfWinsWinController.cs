/*
 * The controller for the win popup shown after a spin. It picks the paid or free layout and shows
 * the win amount. The sharing checkbox is offered only when sharing applies. Any dismiss button
 * optionally shares, starts the coin balance update from the OK button, waits, completes the
 * operation and then refreshes friend gifts.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsWinController : OperationControllerBase<WheelOfWinsWinOperation, WheelOfWinsWinView>
    {
        private readonly IWheelOfWinsClientEvents _featureClientEvents;
        private readonly IWheelOfWinsManager _featureManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public WheelOfWinsWinController(WheelOfWinsWinView view, WheelOfWinsWinOperation operation,
            IWheelOfWinsClientEvents featureClientEvents,
            IWheelOfWinsManager featureManager, IAuthorizationHolder authorizationHolder, ISharingManager sharingManager, IAppSettings appSettings,
            IBalanceUpdater balanceUpdater,
            ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _appSettings = appSettings;
            _balanceUpdater = balanceUpdater;
            _celebrateWithFriendsService = celebrateWithFriendsService;

            // The OK, close and paid-close buttons all share one handler, so every way of
            // dismissing the popup gives the same share-and-collect sequence.
            SetupEventHandler(act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act, OnOkBtnClicked);
            SetupEventHandler(act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act, OnOkBtnClicked);
            SetupEventHandler(act => View.closePaidBtnClicked += act,
                act => View.closePaidBtnClicked -= act, OnOkBtnClicked);
            SetupEventHandler(act => _featureManager.ProgressUpdate += act,
                act => _featureManager.ProgressUpdate -= act, OnFeatureUpdated);
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Win, WheelOfWinsPopupEventValue.Displayed);
        }

        private async Task OnOkBtnClicked()
        {
            // The OK and close buttons share this handler; BlockEvents is set first so a second
            // tap and the back key are ignored while the coins fly.
            if (View.BlockEvents)
            {
                return;
            }
            View.BlockEvents = true;

            // The checkbox is checked here and checked again in ShareIfNeeded, together with the
            // sharing preconditions.
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }

            // The coin effect starts from the OK button's center, even when a close button was
            // tapped.
            _balanceUpdater.ResumeUpdateWithCoin(View.OkBtn.GetNodeCenter());
            await Task.Delay(2000);
            // The click is logged only after the delay, just before the operation completes.
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Win, WheelOfWinsPopupEventValue.Click);
            // The operation completes before the gift refresh, so the popup closes without waiting
            // on it.
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        protected override void OnInitialize()
        {
            // The layout follows the paid flag that the operation was created with.
            if (Operation.IsPaid)
            {
                View.Modes_show_paid();
            }
            else
            {
                View.Modes_show();
            }

            // The checkbox is offered only if sharing is enabled, the session is not standalone,
            // and the reward carries a non-blank gift token. Otherwise it is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone &&
                !string.IsNullOrWhiteSpace(Operation.BonusInfo?.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            // A missing TotalWin is shown as 0.
            View.WinTxt.Text = NumberFormatter.Format(Operation.BonusInfo.Win.TotalWin.GetValueOrDefault());

            // The base initialization runs after the view is set up.
            base.OnInitialize();
        }

        private async Task OnFeatureUpdated()
        {
            if (_featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0)
            {
            }
        }


        /// <summary>
        /// The Closed event is logged before the base stop runs.
        /// </summary>
        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Win, WheelOfWinsPopupEventValue.Closed);
            base.OnStop();
        }

        private async Task OnCloseClicked()
        {
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// Gifts are refreshed only when the service reports that notifications can be sent.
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
            // This requires only a non-null gift token, a weaker test than the non-blank check
            // used when showing the checkbox.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone &&
                Operation.BonusInfo?.GiftToken != null)
            {
                if (View.SharingChecked)
                {
                    // The app's sharing setting is set to true before the share call.
                    this._appSettings.Sharing = true;
                    // The shared amount is the user's balance delta from the reward, with null
                    // treated as 0.
                    var sum = Operation.BonusInfo.UpdatedUser.BalanceDelta.GetValueOrDefault();
                    await Operation.Share(sum, Operation.BonusInfo?.GiftToken)
                        .ConfigureAwait(false);
                }
            }
        }
    }
}
