/*
 * Runs the map-completed popup. It shows a coin amount and logs the display; on OK it logs the
 * click, plays the hide animation, flies a coin from the OK button to the balance and completes.
 * With no reward step, the amount is the current level's balance bonus. Otherwise it is the step's
 * bonus, plus the prize of the first visible gift when that gift is a coin prize.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class LevelMapCompletedController : OperationControllerBase<LevelMapCompletedOperation, LevelMapCompletedView>
    {
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ILevelMapClientEvents _levelMapClientEvents;
        /// <summary>
        /// Set by the operation through SetupReward; when it is null, the popup falls back to the
        /// level config bonus.
        /// </summary>
        private LevelMapRewardedStepDTO _rewardStep;

        public LevelMapCompletedController(LevelMapCompletedView view, LevelMapCompletedOperation operation,
            IUserInfoHolder userInfoHolder, IBalanceUpdater balanceUpdater, ILevelMapClientEvents levelMapClientEvents)
            : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _balanceUpdater = balanceUpdater;
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OkClicked);

            if (_rewardStep == null)
            {
                View.CoinsText.Text = NumberFormatter.Format(_userInfoHolder.CurLevelConfig.BalanceBonus);
            }
            else
            {
                var bonus = _rewardStep.Bonus;
                var gift = _rewardStep.Gifts.GetFirstVisibleGift();
                // For example, a bonus of 1000 with a COINS_PRIZE gift of 500 shows 1500
                // formatted, while any other gift type shows only the 1000 bonus.
                if (gift.Type == "COINS_PRIZE")
                {
                    var prize = gift.CoinsPrize;
                    View.CoinsText.Text = NumberFormatter.Format(bonus + prize);
                }
                else
                {
                    View.CoinsText.Text = NumberFormatter.Format(bonus);
                }
            }

            View.Modes_show_Sync(true);
            View.PopupHolder.popup_show_popup_Sync(true);

            _levelMapClientEvents.PopupEvent(LevelMapPopup.MapCompleted, LevelMapPopupEventValue.Displayed);
        }

        private async Task OkClicked()
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.MapCompleted, LevelMapPopupEventValue.OkClicked);

            await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);

            await AnimateCoinToBalance().ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }

        private async Task AnimateCoinToBalance()
        {
            // Resumes balance updates with a coin flying from the OK button's center, then waits
            // 800 on the game timer before the caller completes.
            _balanceUpdater.ResumeUpdateWithCoin(View.OkBtn.GetNodeCenter());

            await GameTimer.Wait(800).ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            // Balance updates resume on stop as well, so a close path that skips OkClicked still
            // resumes them.
            _balanceUpdater.ResumeUpdate();
            base.OnStop();
        }

        public void SetupReward(LevelMapRewardedStepDTO rewardStep)
        {
            _rewardStep = rewardStep;
        }
    }
}
