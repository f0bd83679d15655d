/*
 * Popup operation for the grand prize: it keeps the reward, hands it to the controller once that
 * is created, and handles the back key by possibly starting a share, logging a close and
 * completing the popup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardGrandPrizeOperation : PopupOperation<CashInVegasRewardGrandPrizeController, CashInVegasRewardGrandPrizeView, VoidType>
    {
        private readonly CashInVegasStepResultDTO _reward;
        private readonly IClientProperties _clientProperties;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;

        public CashInVegasRewardGrandPrizeOperation(CashInVegasStepResultDTO reward, IOperationContext context, IControllerFactory controllerFactory, IClientProperties clientProperties, ICashInVegasClientEvents cashInVegasClientEvents) : base(context, controllerFactory)
        {
            _reward = reward;
            _clientProperties = clientProperties;
            _cashInVegasClientEvents = cashInVegasClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // Passes the reward to the controller, whose initialization reads it.
            Controller.Setup(_reward);
        }

        public override bool HandleBackKey()
        {
            // Back is always consumed, but it only acts while the popup is not yet completed.
            if (!IsCompleted)
            {

                // With shareOnClose on (the default is true), StartSharing is logged and the share
                // is started without being awaited. ShareIfNeeded still applies its own checks,
                // including the ticked checkbox.
                if (_clientProperties.Get("sharing.shareOnClose", true))
                {
                    _cashInVegasClientEvents.GrandPrizeReward(CashInVegasGrandPrizeRewardEventValue.StartSharing);
                    Controller.ShareIfNeeded().ConfigureAwait(false);
                }
                _cashInVegasClientEvents.GrandPrizeReward(CashInVegasGrandPrizeRewardEventValue.Closed);
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
