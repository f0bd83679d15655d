/*
 * Shows the reward popup for friends who joined through a share, then completes its operation when
 * the player collects or closes it. SetReward must run before OnInitializeAsync, which passes the
 * stored reward to the view along with the VIP install-reward benefit; the operation calls
 * SetReward from its OnCreated. Initialization also wires both buttons and reports the Displayed
 * event. Collect starts a coin update from the collect button, reports Collected, waits, then
 * completes; close reports Closed and completes at once.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ShareSheet.ClientEvents;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Bonus.Dto;
using System.Threading.Tasks;

namespace Solrivex.Features.ShareSheet.UI
{
    public class ShareSheetRewardController : OperationControllerBase<ShareSheetRewardOperation, ShareSheetRewardView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IVipManager _vipManager;
        private readonly IShareSheetClientEvents _shareSheetClientEvents;

        /// <summary>
        /// Stays null until SetReward is called, and OnInitializeAsync hands it to the view
        /// unchecked.
        /// </summary>
        private CollectFriendJoinedGameRewardDTO _reward;

        public ShareSheetRewardController(ShareSheetRewardView view,
            ShareSheetRewardOperation operation,
            IBalanceUpdater balanceUpdater,
            IVipManager vipManager,
            IShareSheetClientEvents shareSheetClientEvents) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _vipManager = vipManager;
            _shareSheetClientEvents = shareSheetClientEvents;
        }


        public void SetReward(CollectFriendJoinedGameRewardDTO reward)
        {
            _reward = reward;
        }

        protected override async Task OnInitializeAsync()
        {
            var vipBenefits = await _vipManager.GetBenefits().ConfigureAwait(false);
            // This value goes to SetupReward, which shows it and also divides the reward by it.
            var benefit = vipBenefits.GetBenefit(VipBenefit.InstallReward);
            View.SetupReward(_reward, benefit);

            SetupActionEventHandler(action => View.CloseBtnClicked += action,
                action => View.CloseBtnClicked -= action,
                CloseClicked);

            SetupEventHandler(action => View.CollectBtnClicked += action,
                action => View.CollectBtnClicked -= action,
                CollectClicked);
            _shareSheetClientEvents.RewardPopup(RewardPopupValue.Displayed);
        }

        private async Task CollectClicked()
        {
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectPosition, CoinType.Spiral);
            _shareSheetClientEvents.RewardPopup(RewardPopupValue.Collected);
            // Completion waits 800 ms after ResumeUpdateWithCoin is called.
            await Task.Delay(800).ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        private void CloseClicked()
        {
            _shareSheetClientEvents.RewardPopup(RewardPopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Runs on stop however the popup ended, including close or back key, where
            // ResumeUpdateWithCoin was never called.
            _balanceUpdater.ResumeUpdate(true);
        }
    }
}
