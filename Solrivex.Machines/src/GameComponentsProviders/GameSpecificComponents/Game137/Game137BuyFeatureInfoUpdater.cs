/*
 * Reacts to a buy-feature response by restarting the machine. HandleResponse ignores the extra
 * parameters it gets and runs a "StartMachine" flow through the flow coordinator, passing the
 * session's game id and a NeedRestart flag set to true.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using ReelEngine;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game137
{
    public class Game137BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        protected readonly IFlowCoordinator _flowCoordinator;
        private readonly SlotSession _slotSession;
        
        public Game137BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _flowCoordinator = container.GetService<IFlowCoordinator>();
            _slotSession = container.GetService<SlotSession>();
        }

        /// <summary>
        /// Being async void, this returns to its caller at the first await, and the caller gets no
        /// task to wait on for the restart flow.
        /// </summary>
        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            await _flowCoordinator.ExecuteFlow(new FlowDescription("StartMachine", new FlowActionDescription("StartMachine", null, _slotSession.GameId, new Dictionary<string, object>()
            {
                {"NeedRestart", true}
            })));
        }
    }
}
