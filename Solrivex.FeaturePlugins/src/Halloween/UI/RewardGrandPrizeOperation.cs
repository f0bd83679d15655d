/*
 * Owns the grand-prize popup's lifecycle: it passes its reward to the controller once created and
 * handles the back key as an alternative close path. On back, it may start sharing, logs the
 * close, completes with VoidType and then triggers the friend-gift refresh.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardGrandPrizeOperation : PopupOperation<RewardGrandPrizeController, RewardGrandPrizeView, VoidType>
    {
        private readonly CashInVegasStepResultDTO _reward;
        private readonly IClientProperties _clientProperties;
        private readonly IHalloweenClientEvents _halloweenClientEvents;

        public RewardGrandPrizeOperation(CashInVegasStepResultDTO reward, IOperationContext context,
            IControllerFactory controllerFactory, IClientProperties clientProperties, IHalloweenClientEvents halloweenClientEvents)
            : base(context, controllerFactory)
        {
            _reward = reward;
            _clientProperties = clientProperties;
            _halloweenClientEvents = halloweenClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // Gives the controller its reward here, which is what lets the controller's
            // initialization read it.
            Controller.Setup(_reward);
        }

        public override bool HandleBackKey()
        {
            // After completion a back press does nothing further, but the method still returns
            // true in every case.
            if (!IsCompleted)
            {
                // The "sharing.shareOnClose" property defaults to true when unset; ShareIfNeeded
                // still applies its own standalone, gift and checkbox checks.
                if (_clientProperties.Get<bool>("sharing.shareOnClose", true))
                {
                    _halloweenClientEvents.GrandPrizeReward(GrandPrizeRewardEventValue.StartSharing);
                    // Not awaited, so Complete runs without waiting for the share to finish.
                    Controller.ShareIfNeeded().ConfigureAwait(false);
                }

                _halloweenClientEvents.GrandPrizeReward(GrandPrizeRewardEventValue.Closed);
                Complete(VoidType.Value);
                Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }

            return true;
        }
    }
}
