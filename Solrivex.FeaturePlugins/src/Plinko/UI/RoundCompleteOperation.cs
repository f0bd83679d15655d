/*
 * Opens the round-complete popup with a reward, a compensation and a round number, and hands them
 * to the controller once it has been created. It treats the back key as a close.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Plinko.Dto;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class RoundCompleteOperation : PopupOperation<RoundCompleteController, RoundCompleteView, VoidType>
    {
        private readonly PlinkoRewardRoundDTO _reward;
        private readonly CompensationDTO _rewardCompensation;
        private readonly int _round;
        private readonly IClientProperties _clientProperties;
        private readonly IPlinkoClientEvents _plinkoClientEvents;

        public RoundCompleteOperation(
            PlinkoRewardRoundDTO reward,
            CompensationDTO rewardCompensation,
            int round,            
            IOperationContext context,
            IControllerFactory controllerFactory,
             IClientProperties clientProperties,
             IPlinkoClientEvents plinkoClientEvents)
            : base(context, controllerFactory)
        {
            _reward = reward;
            _rewardCompensation = rewardCompensation;
            _round = round;
            _clientProperties = clientProperties;
            _plinkoClientEvents = plinkoClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // Forwards the constructor's data to the controller. The controller's initialization
            // dereferences the reward, so this hand-off has to come first.
            Controller.Setup(_reward, _rewardCompensation, _round);
        }

        public override bool HandleBackKey()
        {
            // Skipped once the operation has completed, so repeated back presses don't log a
            // second Closed event or complete twice. True is returned either way, which consumes
            // the key.
            if (!IsCompleted)
            {
                if (_clientProperties.Get("sharing.shareOnClose", true))
                {
                    // Unlike the close button, this path starts the share and gift-refresh tasks
                    // and discards them, so Complete runs without waiting for either.
                    _ = Controller.ShareIfNeeded();
                }
                _plinkoClientEvents.Popup(PlinkoPopup.RoundComplete, PlinkoPopupValue.Closed,null);
                Complete(VoidType.Value);
                _ = Controller.CelebrateWithFriendsIfNeeded();
            }
            return true;
        }
    }
}
