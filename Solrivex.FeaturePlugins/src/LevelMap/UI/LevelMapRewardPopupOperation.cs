/*
 * Shows the prize of one reached map step and pays it out on collect. The operation keeps the step
 * and takes over its own animation and fogging. When it finishes, it plays the popup's
 * "hide_popup" event before the base teardown. The controller fills the texts from the step, picks
 * one of three modes from the first visible gift and reports Displayed. The OK button, the close
 * button and the back key all go to Collect, which completes the operation at most once.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    /// <summary>
    /// The prize of one reached level: its coins, with the level's boosters or Gaby's gift when it
    /// has them.
    /// </summary>
    public class LevelMapRewardPopupOperation : PopupOperation<LevelMapRewardPopupController, LevelMapRewardPopupView, VoidType>
    {
        public LevelMapRewardedStepDTO Step { get; }

        public LevelMapRewardPopupOperation(LevelMapRewardedStepDTO step, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            Step = step;
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;
        protected override bool LazyHide => false;

        protected override async Task FinishExecution()
        {
            // The hide animation is awaited first, so the base teardown starts only after it has
            // played.
            await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);
            await base.FinishExecution().ConfigureAwait(false);
        }

        public override bool HandleBackKey()
        {
            // The back key collects the prize just like the buttons; returning true marks the key
            // as handled.
            Controller?.Collect();
            return true;
        }
    }

    public class LevelMapRewardPopupController : OperationControllerBase<LevelMapRewardPopupOperation, LevelMapRewardPopupView>
    {
        private readonly ILevelMapClientEvents _levelMapClientEvents;
        private readonly IBalanceUpdater _balanceUpdater;

        public LevelMapRewardPopupController(LevelMapRewardPopupView view, LevelMapRewardPopupOperation operation,
            ILevelMapClientEvents levelMapClientEvents, IBalanceUpdater balanceUpdater) : base(view, operation)
        {
            _levelMapClientEvents = levelMapClientEvents;
            _balanceUpdater = balanceUpdater;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, Collect);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Collect);

            var step = Operation.Step;
            View.LevelText.Text = step.Level.ToString();
            // Coins are the sum of CoinsPrize over all gifts, and 0 when Gifts is null; for
            // example, gifts of 500 and 1500 show 2000.
            var coins = step.Gifts?.Sum(g => g.CoinsPrize) ?? 0;
            View.CoinsText.Text = NumberFormatter.Format(coins, 0);
            // The bonus is shown in its own text, apart from the gift coins.
            View.CoinsBoostText.Text = NumberFormatter.Format(step.Bonus, 0);

            var gift = step.Gifts.GetFirstVisibleGift();
            // The modes are checked in order: the "GABY_GIFT_OPEN" type first, then any gift with
            // a currency (boosters), else coins only, which also covers the case of no visible
            // gift.
            if (gift?.Type == "GABY_GIFT_OPEN")
                View.Modes_show_gaby();
            else if (gift?.Currency != null)
                View.Modes_show_boosters();
            else
                View.Modes_show_coins();

            _levelMapClientEvents.PopupEvent(LevelMapPopup.RewardLevel, LevelMapPopupEventValue.Displayed, step.Level);
        }

        public void Collect()
        {
            // OK, close and back can each call this, so a second call would report the event again
            // and complete twice without this guard.
            if (Operation.IsCompleted)
                return;
            _levelMapClientEvents.PopupEvent(LevelMapPopup.RewardLevel, LevelMapPopupEventValue.OkClicked, Operation.Step.Level);
            // The balance updater resumes from the OK button's center point before the operation
            // completes.
            _balanceUpdater.ResumeUpdateWithCoin(View.OkBtn.GetNodeCenter());
            Operation.Complete(VoidType.Value);
        }
    }
}
