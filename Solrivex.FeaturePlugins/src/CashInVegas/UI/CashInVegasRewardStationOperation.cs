/*
 * Popup operation that holds the station reward data and hands it to its controller once created.
 * If the back key is pressed while the popup is still open, it may start sharing, depending on a
 * client property, then logs a Closed event and completes the operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardStationOperation : PopupOperation<CashInVegasRewardStationController, CashInVegasRewardStationView, VoidType>
    {
        private readonly int _mapIndex;
        private readonly int _stationIndex;
        private readonly CashInVegasStepResultDTO _reward;
        private readonly IClientProperties _clientProperties;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;

        public CashInVegasRewardStationOperation(int mapIndex, int stationIndex, CashInVegasStepResultDTO reward, IOperationContext context, IControllerFactory controllerFactory,
            IClientProperties clientProperties, ICashInVegasClientEvents cashInVegasClientEvents)
            : base(context, controllerFactory)
        {
            _mapIndex = mapIndex;
            _stationIndex = stationIndex;
            _reward = reward;
            _clientProperties = clientProperties;
            _cashInVegasClientEvents = cashInVegasClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // The controller has no other source for these values and reads them during its
            // initialization.
            Controller.Setup(_mapIndex, _stationIndex, _reward);
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // With the default of true, closing with back still shares when sharing is allowed
                // and the checkbox is ticked.
                var sharingOnClose = _clientProperties.Get("sharing.shareOnClose", true);
                if (sharingOnClose) {
                    _cashInVegasClientEvents.StationReward(CashInVegasStationRewardEventValue.StartSharing, _reward.MapIndex.GetValueOrDefault(), _reward.StepIndex.GetValueOrDefault());
                    // This call is not awaited, so the share runs in the background while the
                    // popup completes immediately.
                    Controller.ShareIfNeeded().ConfigureAwait(false);
                }
                _cashInVegasClientEvents.StationReward(CashInVegasStationRewardEventValue.Closed, _reward.MapIndex.GetValueOrDefault(), _reward.StepIndex.GetValueOrDefault());
                Complete(VoidType.Value);
            }
            // Returns true whether or not the popup was already completed, so the key always
            // counts as handled here.
            return true;
        }
    }
}
