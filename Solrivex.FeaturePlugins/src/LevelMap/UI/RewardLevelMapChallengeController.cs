/*
 * Shows the reward for a finished level map challenge. It fills the coin text from the challenge
 * prize, shows the popup, and reports the display and each click with the challenge's end level.
 * Both buttons complete the operation with no value, and Ok also starts a coin effect from the
 * button and waits briefly. Balance updates are resumed by both handlers and again when the
 * controller stops.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    using System.Threading.Tasks;
    using Common.Controllers;
    using Common.Services;
    using Common.Util;
    using FeaturePlugins.LevelMap.ClientEvents;
    using Network.Api.Common.Dto;
    using Pulse;

    public class RewardLevelMapChallengeController : OperationControllerBase<RewardLevelMapChallengeOperation, RewardLevelMapChallengeView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ILevelMapClientEvents _levelMapClientEvents;
        private LevelMapChallengeDTO _finishedChallenge;

        public RewardLevelMapChallengeController(RewardLevelMapChallengeView view, RewardLevelMapChallengeOperation operation, IBalanceUpdater balanceUpdater,
            ILevelMapClientEvents levelMapClientEvents) : base(view,
            operation)
        {
            _balanceUpdater = balanceUpdater;
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OkClicked, true);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked, true);

            // _finishedChallenge must already be set through Setup. A null Prize is shown as a
            // formatted 0.
            View.CoinsText.Text = NumberFormatter.Format(_finishedChallenge.Prize ?? 0);

            View.Modes_show_Sync();

            View.PopupHolder.popup_show_popup_Sync();
            
            _levelMapClientEvents.PopupEvent(LevelMapPopup.RewardChallenge, LevelMapPopupEventValue.Displayed, _finishedChallenge.EndLevel);
        }

        private void CloseClicked()
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.RewardChallenge, LevelMapPopupEventValue.CloseClicked, _finishedChallenge.EndLevel);

            _balanceUpdater.ResumeUpdate(true);

            Operation.Complete(VoidType.Value);
        }

        private async Task OkClicked()
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.RewardChallenge, LevelMapPopupEventValue.OkClicked, _finishedChallenge.EndLevel);

            _balanceUpdater.ResumeUpdateWithCoin(View.OkBtn.GetNodeCenter());

            // The operation stays open for 700 ms after the coin effect starts from the OK
            // button's centre.
            await GameTimer.Wait(700).ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // Runs on any stop, so balance updates are resumed even when the popup ends without
            // either button handler running.
            _balanceUpdater.ResumeUpdate(true);

            base.OnStop();
        }
        
        /// <summary>
        /// Receives the challenge from RewardLevelMapChallengeOperation.OnCreated, since
        /// OnInitialize and every click handler dereference it.
        /// </summary>
        public void Setup(LevelMapChallengeDTO finishedChallenge)
        {
            _finishedChallenge = finishedChallenge;
        }
    }
}
