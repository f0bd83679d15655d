/*
 * Drives the challenge-completion popup. On initialize it reports the popup as displayed, sets the
 * chip type when the reward names one, shows the reward amount and wires the OK button to
 * CollectBtnClicked. CollectBtnClicked reports the close and completes the operation; the
 * operation's back-key handler calls it too.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenChallengeRewardPopupController : OperationControllerBase<HalloweenChallengeRewardPopupOperation, HalloweenChallengeRewardPopupView>
    {
        private readonly IHalloweenClientEvents _clientEvents;

        public HalloweenChallengeRewardPopupController(
            HalloweenChallengeRewardPopupView view, HalloweenChallengeRewardPopupOperation operation, IHalloweenClientEvents clientEvents) 
            : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // GetValueOrDefault turns a missing map index or challenge start into its type's
            // default value, so the event is still sent.
            _clientEvents.RewardChallengePopup(HalloweenRewardChallengePopupEventValue.Displayed, Operation.Challenge.MapIndex.GetValueOrDefault(), Operation.Challenge.ChallengeStart.GetValueOrDefault());

            // The chip state is sent only when the reward options contain "chipType". Otherwise
            // the view keeps its current chip state.
            if (Operation.Reward.RewardOptions.TryGetValue("chipType", out var rewardChipType))
            {
                View.Chip_type.SendEventIfNeeded(rewardChipType);
            }

            View.Amount.Text = NumberFormatter.Format(Operation.Reward.RewardValue, 2);
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CollectBtnClicked);
            View.Modes_show();
        }

        /// <summary>
        /// The IsCompleted guard makes repeated OK clicks, or a back key after completion, do
        /// nothing, so Closed is reported at most once.
        /// </summary>
        public void CollectBtnClicked()
        {
            if (!Operation.IsCompleted)
            {
                _clientEvents.RewardChallengePopup(HalloweenRewardChallengePopupEventValue.Closed, 
                    Operation.Challenge.MapIndex.GetValueOrDefault(), 
                    Operation.Challenge.ChallengeStart.GetValueOrDefault());
                Operation.Complete(VoidType.Value);
            }
        }
    }
}
