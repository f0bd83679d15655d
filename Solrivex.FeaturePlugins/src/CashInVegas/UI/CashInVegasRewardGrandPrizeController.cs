/*
 * Runs the grand prize popup. On initialization it logs the display, adds the prize to the local
 * user balance, shows the amount and decides whether to offer a sharing checkbox. Setup must
 * already have been called, because initialization reads _reward.Rewards[0] without a null check;
 * the operation calls it in OnCreated. Collecting logs the event, shares if the checkbox is ticked
 * and then completes the operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardGrandPrizeController : OperationControllerBase<CashInVegasRewardGrandPrizeOperation, CashInVegasRewardGrandPrizeView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Set by Setup and null until then.
        /// </summary>
        private CashInVegasStepResultDTO _reward;

        public CashInVegasRewardGrandPrizeController(CashInVegasRewardGrandPrizeView view, CashInVegasRewardGrandPrizeOperation operation, IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ISharingManager sharingManager, ICashInVegasClientEvents cashInVegasClientEvents, IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _cashInVegasClientEvents = cashInVegasClientEvents;
            _userInfoHolder = userInfoHolder;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _cashInVegasClientEvents.GrandPrizeReward(CashInVegasGrandPrizeRewardEventValue.Displayed);
            SetupEventHandler(
                act => View.collectBtnClicked += act,
                act => View.collectBtnClicked -= act,
                CollectClicked
            );
            // Only the first reward entry is used, and a missing value counts as 0. The balance
            // goes up here, when the popup is displayed, not when Collect is pressed.
            var prizeSum = _reward.Rewards[0].RewardValue.GetValueOrDefault();
            _userInfoHolder.User.Balance += prizeSum;
            View.PrizeTxt.Text = NumberFormatter.Format(prizeSum);
            // The checkbox is shown only when sharing is enabled, the app is not stand-alone and
            // the reward has a non-blank social gift id; otherwise it is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward.SocialGiftId))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }
        }

        private async Task CollectClicked()
        {
            _cashInVegasClientEvents.GrandPrizeReward(CashInVegasGrandPrizeRewardEventValue.Collected);
            // Because of ConfigureAwait(false), Complete may run off the original context after
            // sharing.
            await ShareIfNeeded().ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        public async Task ShareIfNeeded()
        {
            // Shares only when the app is not stand-alone, a gift id exists and the checkbox is
            // ticked; it also turns the app's Sharing setting on first.
            if (!_authorizationHolder.IsStandAlone && _reward?.SocialGiftId != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    var sum = _reward.Rewards[0].RewardValue.GetValueOrDefault();
                    _cashInVegasClientEvents.GrandPrizeReward(CashInVegasGrandPrizeRewardEventValue.StartSharing);
                    await _sharingManager.ShareCashInVegasGrandPrize(_reward.SocialGiftId, sum).ConfigureAwait(false);
                }
            }
        }

        public void Setup(CashInVegasStepResultDTO reward)
        {
            _reward = reward;
        }
    }
}
