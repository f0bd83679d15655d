/*
 * Popup operation for the end of a challenge. It holds the challenge state, hands it to its
 * controller once created, and handles the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;
using Solrivex.Network.Api.LuckyCloverChase.Dto;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndChallengeOperation : PopupOperation<CloverChaseEndChallengeController, CloverChaseEndChallengeView, VoidType>
    {
        private readonly LuckyCloverChaseConfigAndStateResponse _state;
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;

        public CloverChaseEndChallengeOperation(LuckyCloverChaseConfigAndStateResponse state, IOperationContext context, IControllerFactory controllerFactory, ICloverChaseClientEvents cloverChaseClientEvents)
            : base(context, controllerFactory)
        {
            _state = state;
            _cloverChaseClientEvents = cloverChaseClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // The controller's OnInitialize and ShareIfNeeded both read this state.
            Controller.Setup(_state);
        }

        public override bool HandleBackKey()
        {
            // A back press acts only once. It completes the popup, reports Closed and starts the
            // end-bonus operation without awaiting it. Unlike the collect path, it skips sharing
            // and the gift refresh.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
                _cloverChaseClientEvents.RewardChallenge(CloverRewardValue.Closed);
                Context.StartOperation<CloverChaseEndBonusOperation>().ConfigureAwait(false);
            }

            return true;
        }
    }
}
