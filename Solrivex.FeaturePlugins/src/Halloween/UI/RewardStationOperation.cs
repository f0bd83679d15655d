/*
 * Runs the station reward popup: when created, it gives the controller the map index, station
 * index and reward. The back key acts as a close path that may start sharing, logs a close event
 * and completes with VoidType. Unlike collect handling in the controller, this path adds no
 * further step after completion.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardStationOperation : PopupOperation<RewardStationController, RewardStationView, VoidType>
    {
        /// <summary>
        /// These two indexes go only to the controller; the analytics events below use the reward's
        /// MapIndex and StepIndex instead, with zero for missing values.
        /// </summary>
        private readonly Int32 _mapIndex;
        private readonly Int32 _stationIndex;
        private readonly CashInVegasStepResultDTO _reward;
        private readonly IClientProperties _clientProperties;
        private readonly IHalloweenClientEvents _halloweenClientEvents;

        public RewardStationOperation(Int32 mapIndex, Int32 stationIndex, CashInVegasStepResultDTO reward, IOperationContext context, IControllerFactory controllerFactory, 
            IClientProperties clientProperties, IHalloweenClientEvents halloweenClientEvents)
            : base(context, controllerFactory)
        {
            _mapIndex = mapIndex;
            _stationIndex = stationIndex;
            _reward = reward;
            _clientProperties = clientProperties;
            _halloweenClientEvents = halloweenClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // Setup must get the indexes and the reward before the controller uses them.
            Controller.Setup(_mapIndex, _stationIndex, _reward);
        }

        public override bool HandleBackKey()
        {
            // Guards against double completion; the method returns true whether or not it acted.
            if (!IsCompleted)
            {
                // The "sharing.shareOnClose" property defaults to true when absent; the
                // start-sharing event is logged before ShareIfNeeded applies its own checks.
                if (_clientProperties.Get<bool>("sharing.shareOnClose", true))
                {
                    _halloweenClientEvents.StationReward(StationRewardEventValue.StartSharing, _reward.MapIndex.GetValueOrDefault(), _reward.StepIndex.GetValueOrDefault());
                    // Not awaited, so Complete runs without waiting for the share to finish.
                    Controller.ShareIfNeeded().ConfigureAwait(false);
                }
                _halloweenClientEvents.StationReward(StationRewardEventValue.Closed, _reward.MapIndex.GetValueOrDefault(), _reward.StepIndex.GetValueOrDefault());
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
