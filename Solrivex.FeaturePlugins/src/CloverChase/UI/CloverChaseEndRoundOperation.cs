/*
 * Popup operation shown at the end of a round. It holds the round reward and passes it to its
 * controller, and the back key closes the popup once while reporting the close.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;
using Solrivex.Network.Api.LuckyCloverChase.Dto;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndRoundOperation : PopupOperation<CloverChaseEndRoundController, CloverChaseEndRoundView, VoidType>
    {
        private readonly LuckyCloverChaseRoundRewardResponse _reward;
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;

        public CloverChaseEndRoundOperation(LuckyCloverChaseRoundRewardResponse reward, IOperationContext context, IControllerFactory controllerFactory, ICloverChaseClientEvents cloverChaseClientEvents)
            : base(context, controllerFactory)
        {
            _reward = reward;
            _cloverChaseClientEvents = cloverChaseClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // Hands the reward to the controller as soon as the controller exists.
            Controller.Setup(_reward);
        }

        public override bool HandleBackKey()
        {
            // Only the first back press completes the popup and sends RewardRound Closed; later
            // presses just return true.
            if (!IsCompleted)
            {
                this.Complete(VoidType.Value);
                _cloverChaseClientEvents.RewardRound(CloverRewardValue.Closed);
            }
            
            return true;
        }
    }
}
