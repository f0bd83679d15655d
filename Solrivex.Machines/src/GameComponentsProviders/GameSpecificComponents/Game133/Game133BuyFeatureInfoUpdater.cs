/*
 * Restarts the current slot machine when a buy-feature reply arrives. HandleResponse ignores the
 * extra parameters and asks the flow coordinator to run a "StartMachine" flow with one action for
 * the session's game id and NeedRestart set to true. Both services are looked up once, in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    public class Game133BuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        private readonly ServiceContainer _container;
        protected readonly IFlowCoordinator _flowCoordinator;
        private readonly SlotSession _slotSession;

        public Game133BuyFeatureInfoUpdater(ServiceContainer container)
        {
            _container = container;
            _flowCoordinator = container.GetService<IFlowCoordinator>();
            _slotSession = container.GetService<SlotSession>();
        }

        /// <summary>
        /// Declared async void, so callers cannot await the restart flow, and no exception from it
        /// reaches them.
        /// </summary>
        public async void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            await _flowCoordinator.ExecuteFlow(
                new FlowDescription("StartMachine",
                    new[]
                    {
                        new FlowActionDescription("StartMachine", null, _slotSession.GameId,
                            new Dictionary<string, object>()
                            {
                                {
                                    "NeedRestart", true
                                }
                            })
                    }));
        }
    }
}
