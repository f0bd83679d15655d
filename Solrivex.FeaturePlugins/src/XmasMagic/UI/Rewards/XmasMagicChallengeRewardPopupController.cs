/*
 * Shows the reward for a completed challenge and pays it out. OnInitialize reports the popup as
 * displayed with the challenge's map index and start. It then shows the sum of the reward value
 * and the gift reward value, wires the OK button and adds that sum to the user's balance.
 * Collecting reports the popup as closed and hands the same sum and the OK button's centre to the
 * parent controller. It then waits the manager's delay and completes the operation with that sum.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.Features;
using Solrivex.Features.TopPanel;
using Pulse;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
    public class XmasMagicChallengeRewardPopupController : OperationControllerBase<
        XmasMagicChallengeRewardPopupOperation, 
        XmasMagicChallengeRewardPopupView
        >
    {
        private readonly IXmasMagicClientEvents _clientEvents;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IXmasMagicManager _featureManager;

        public XmasMagicChallengeRewardPopupController(
            XmasMagicChallengeRewardPopupView view,
            XmasMagicChallengeRewardPopupOperation operation,
            IXmasMagicClientEvents clientEvents,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IUserInfoHolder userInfoHolder,
            IXmasMagicManager featureManager
        ) : base(
            view,
            operation
        )
        {
            _clientEvents = clientEvents;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _userInfoHolder = userInfoHolder;
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            // A null map index or challenge start is sent as the default value of its type.
            _clientEvents.RewardChallengePopup(
                XmasMagicRewardChallengePopupEventValue.Displayed,
                Operation.Challenge.MapIndex.GetValueOrDefault(),
                Operation.Challenge.ChallengeStart.GetValueOrDefault()
            );

            // A null reward value counts as 0; e.g. reward 150 plus gift 50 shows "200" under the
            // given format and credits 200.
            var sum = Operation.Reward.RewardValue.GetValueOrDefault() + Operation.GiftRewardValue;
            View.PrizeText.Text = NumberFormatter.Format(sum, 2);
            
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CollectBtnClicked
            );

            View.Modes_show();
            _userInfoHolder.User.Balance += sum;
        }

        public async Task CollectBtnClicked()
        {
            // Taps are ignored once the operation is completed or while the controller is not
            // started. After that, view events stay blocked for the rest of this path.
            if (Operation.IsCompleted || !IsStarted) return;
            View.Modes.BlockEvents = true;
            
            _clientEvents.RewardChallengePopup(
                XmasMagicRewardChallengePopupEventValue.Closed,
                Operation.Challenge.MapIndex.GetValueOrDefault(),
                Operation.Challenge.ChallengeStart.GetValueOrDefault()
            );

            // Computed the same way as in OnInitialize, so the shown, credited and returned
            // amounts agree.
            var sumReward = Operation.Reward.RewardValue.GetValueOrDefault() + Operation.GiftRewardValue;
            Operation.ParentController.UpdateBalance(sumReward, View.OkBtn.GetNodeCenter());
            await GameTimer.Wait(_featureManager.RewardPopupDelayBeforeFlyingCoinsMilliseconds).ConfigureAwait(false);
            Operation.Complete(sumReward);
        }
    }
}
